using System;
using System.Data.SqlClient;

using dradario.accounts;

namespace dradario
{
    /// <summary>
    /// interface for database functionality (e.g. object storage)
    /// </summary>
    public interface IDBObj : IDBinitObj
    {
		/// <summary>
		/// Whether deletion is permitted for this object.
		/// </summary>
		bool AllowDelete { get; }
        /// <summary>
        /// is this a new object or does it need to be updated?
        /// </summary>
        bool isNew { get; }

        /// <summary>
        /// set this as a new object (e.g. to clone it)
        /// </summary>
        void setAsNew();

        /// <summary>
        /// name of stored procedure to init object
        /// </summary>
        String Select_Query {
            get;
        }

        String Delete_ProcName {
            get;
        }

        /// <summary>
        /// Parameters for Delete_ProcName.
        /// </summary>
        SqlParameter[] getDelParams();

        /// <summary>
        /// deep copy object
        /// </summary>
        object DeepCopy();

        /// <summary>
        /// creates sql parameters from query parameters
        /// </summary>
        SqlParameter[] getInitParams();
    }
}
