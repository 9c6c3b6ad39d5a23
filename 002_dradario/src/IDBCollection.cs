/*
 * Collection of database-initialized items that saves itself, loads its children and raises events
 * over a settable connection.
 */
using System.Collections.Generic;
using dradario.accounts;
using System.Data.SqlClient;

namespace dradario
{
    public interface IDBCollection<T> : ICollection<T>, IVecEventObject where T : IDBinitObj
    {
        void save();
        void getChildren();

        SqlConnection dbcon
        { get; set; }
    }
}
