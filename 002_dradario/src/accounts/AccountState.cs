/*
 * Bit flags for account status; for example, LOCKED | RESET combines to 6.
 */
using System;

namespace dradario.accounts
{
    [Flags]
    public enum AccountState : byte
    {
        NONE = 0,
        ACTIVE = 1,
        LOCKED = 2,
        RESET = 4,
        NEW = 8,
        DELETED = 16
    }
}
