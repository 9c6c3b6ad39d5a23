using System.Linq;
using System.Collections.Generic;

using dradario;
using dradario.accounts;
using System.Data.SqlClient;

namespace dradario
{
    /// <summary>
    /// Collection of ISelObj loaded by running Select_Query with getInitParams.
    /// </summary>
    public interface ICRUDCollection: ICollection<dradario.ISelObj>
    {
        /// <summary>
        /// query to load the collection
        /// </summary>
        string Select_Query
        {
            get;
        }

        /// <summary>
        /// Parameters passed to Select_Query.
        /// </summary>
        SqlParameter[] getInitParams();

        /// <summary>
        /// init a new child from a data reader
        /// </summary>
        /// <param name="sdr">data reader to init from</param>
        ISelObj InitChild(SqlDataReader sdr);

        /// <summary>
        /// Adds the child built from the current reader row to the collection.
        /// </summary>
        void AppendChild(SqlDataReader sdr);

    }
}
