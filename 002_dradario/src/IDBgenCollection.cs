using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;

namespace dradario
{
    /// <summary>
    /// generic collection for IDBObj classes
    /// </summary>
    public interface IDBgenCollection<T> : ICollection<T>
        where T : IDBObj
    {
        /// <summary>
        /// Query and parameters used to fill the collection.
        /// </summary>
        string Select_Query
        {
            get;
        }

        SqlParameter[] getInitParams();

        /// <summary>
        /// init a new child from a data reader
        /// </summary>
        /// <param name="sdr">data reader to init from</param>
        IDBObj InitChild(SqlDataReader sdr);

        /// <summary>
        /// Adds the child read from the current reader row.
        /// </summary>
        void AppendChild(SqlDataReader sdr);
    }

}
