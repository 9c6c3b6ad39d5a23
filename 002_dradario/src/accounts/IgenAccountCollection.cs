/*
 * Named, described collection of accounts that can add many at once and initialize from a group
 * ID.
 */
using System.Collections.Generic;

namespace dradario.accounts
{
    public interface IgenAccountCollection<T> : ICollection<T>
            where T : IAccount
    {
        void AddRange(IEnumerable<T> col);
        string Description { get; set; }
        void init(int groupid);
        string Name { get; set; }

    }
}
