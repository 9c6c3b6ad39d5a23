/*
 * Account keyed by a Guid, initializable from another Guid-keyed or integer-keyed account.
 */
using System;

namespace dradario.accounts
{
    public interface IUniqueAccount :  IBaseAccount<Guid> 
    {
        void init(IUniqueAccount acc);
        void init(IAccount acc);
    }
}
