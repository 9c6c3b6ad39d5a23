using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace dradario
{
    /// <summary>
    /// Runs database work for an object over a connection and optional transaction; Dispose
    /// releases them.
    /// </summary>
    public interface IDBExecutor: IDisposable, IVecEventObject
    {
        SqlTransaction Transaction {
            get; set;
        }

        SqlConnection dbcon {
            get; set;
        }
        /// <summary>
        /// closes current  transaction (if any) and connection
        /// </summary>
        void Close();
        /// <summary>
        /// initializes itself
        /// </summary>
        bool initFromDB();

        /// <summary>
        /// Async form of initFromDB; true when the object was found.
        /// </summary>
        Task<Boolean> initFromDBAsync();


        void save();
        Task saveAsync();

        void delete();
        Task deleteAsync();

        /// <summary>
        /// resets parent object to "new state" (for cloned/copied objects)
        /// </summary>
        void setAsNew();

        /// <summary>
        /// Untyped object being loaded or saved.
        /// </summary>
        object baseObject { get; }

        /// <summary>
        /// Commits the open Transaction.
        /// </summary>
        void Commit();
    }
}
