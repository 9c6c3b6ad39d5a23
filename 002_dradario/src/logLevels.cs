/*
 * Byte log severities rising from Informational to Critical, with NONE at zero.
 */
namespace dradario
{
    public enum logLevels : byte
    {
        NONE = 0,
        Informational = 1,
        Important = 10,
        Warning = 20,
        Error = 30,
        Critical = 40
    }
}
