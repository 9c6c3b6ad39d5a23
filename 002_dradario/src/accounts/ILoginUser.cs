using System;
using dradario.settings.account;
using dradario.licensing;

namespace dradario.accounts
{
    /// <summary>
    /// extends a IUser object, adds group management elements
    /// </summary>
    public interface ILoginUser : IUser
    {
        /// <summary>
        /// add true joins the group with that account ID, false leaves it.
        /// </summary>
        void alterMembership(Int32 groupAccID, bool add);
    }
}
