using System;

namespace dradario.accounts
{
    /// <summary>
    /// extends an IAccount object to store parent and child group members
    /// </summary>
    public interface IMemberAccount : IAccount
    {
        /// <summary>
        /// add true joins, false leaves; memberships shows the result after getGroupMemberships
        /// loads it.
        /// </summary>
        void alterMembership(Int32 groupAccID, bool add);
        void getGroupMemberships();
        IAccount[] memberships { get; }

    }
}
