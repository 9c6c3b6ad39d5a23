using System.Xml.Linq;
using System.Data.SqlClient;

namespace dradario
{
    /// <summary>
    /// basic object to support database initialization 
    /// </summary>
    public interface ISelObj
    {
        /// <summary>
        /// stored procedure for initialization
        /// </summary>
        string initProc
        { get; }

        /// <summary>
        /// action to use in logging
        /// </summary>
        ActionObjects ActionObject
        { get; }

        /// <summary>
        /// gets a log detail item for this object
        /// </summary>
        XElement getLogDetails();

        /// <summary>
        /// Stores the ID returned by the database after a create.
        /// </summary>
        void setID(object returnID);
        void init(SqlDataReader sdr);
        SqlParameter[] getInitParams();

    }
}
