/*
 * Enums for a curve tangent's side and its four editing modes.
 */
namespace CurveExtended
{
    public enum TangentDirection
    {
        Left = 0,
        Right = 1,
    }

    public enum TangentMode
    {
        Editable = 0,
        Smooth = 1,
        Linear = 2,
        Stepped = 3,
    }
}
