/*
 * Link detail kinds where Both equals User plus Signer (1 + 2 = 3), and bit flags for an account
 * link's status.
 */
using System;


using dradario.accounts;
using dradario.licensing;

namespace dradario.licensing
{
    public enum AccountDetailType : byte
    {
        none = 0,
        User = 1,
        Signer = 2,
       Both = 3
    };

    [Flags]
    public enum AccountLinkStatus : byte
    {
        ACTIVE = 1,
        LOCKED = 2,
        HIDDEN = 4,
        PENDING = 8,
        REFUSED = 16
    }
}
