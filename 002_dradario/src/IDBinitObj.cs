using System;
using System.Data.SqlClient;

namespace dradario
{
    /// <summary>
    /// Minimum needed to read an object from a row and save it.
    /// </summary>
    public interface IDBinitObj: IXmlObj
        {

        

        /// <summary>
        /// name of procedure to store object
        /// </summary>
        String AE_ProcName {
            get;
        }

        /// <summary>
        /// Fills the object from the current row of the reader.
        /// </summary>
        void init(SqlDataReader sdr);

        /// <summary>
        /// gets SQLparameters for object
        /// </summary>
        SqlParameter[] getSaveParams();

    }

}
