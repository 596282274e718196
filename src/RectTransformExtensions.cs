using UnityEngine;

/// <summary>
/// Size helpers for UI rectangles.
/// </summary>
public static class RectTransformExtensions
{
    /// <summary>
    /// Sets the width and height of the rectangle.
    /// </summary>
    public static void SetSize(this RectTransform trans, Vector2 newSize)
    {
        trans.sizeDelta = newSize;
    }
}
