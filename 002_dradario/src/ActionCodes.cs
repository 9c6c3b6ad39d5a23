/*
 * Byte-backed codes naming an action: create, view, edit and delete steps, login events, session
 * drops and errors.
 */
namespace dradario
{
    public enum ActionCodes : byte
    {
        Unknown = 0,
        Delete = 1,
        Edit = 2,
        Create = 3,
        View = 4,
        Login = 5,
        SessionDrop = 6,
        LoginFailed = 59,
        Error = 99
    }
}
