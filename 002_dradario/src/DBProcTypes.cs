/*
 * Byte codes for a database procedure's kind: init, delete, create or modify.
 */
namespace dradario
{
    public enum DBProcTypes : byte
    {
        init = 0,
        del = 1,
        crt = 2,
        mod = 3
    }
}
