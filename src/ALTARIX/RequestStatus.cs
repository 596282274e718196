/*
 * Four request states; NONE is -1, below DONE at 0.
 */
namespace ALTARIX
{
    public enum RequestStatus
    {
        NONE = -1,
        DONE = 0,
        REQUESTING = 1,
        ERROR = 2,
    }
}
