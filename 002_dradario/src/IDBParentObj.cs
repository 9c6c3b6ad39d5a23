using System.Linq;


using System.Data.SqlClient;

namespace dradario
{
    /// <summary>
    /// interface for parent object with list of children (e.g. project to scenes)
    /// </summary>
    public interface IDBParentObj : IDBObj
    {
		/// <summary>
		/// query to load list of child objects
		/// </summary>
		string Select_Children { get; }

        /// <summary>
        /// array of children objects
        /// </summary>
        IDBObj[] Children
        {
            // Filled by running Select_Children and calling AppendChild for each row.
            get; set;
        }

        /// <summary>
        /// creates a sqlparameters from the child object
        /// </summary>
        SqlParameter[] getChildInitParams();

        /// <summary>
        /// overridable function to initialize child initialization (e.g. for inheritance)
        /// </summary>
        IDBObj InitChild(SqlDataReader sdr);

        /// <summary>
        /// overridable method to append child(ren) to children array
        /// </summary>
        void AppendChild(SqlDataReader sdr);

        
        
    }

    /// <summary>
    /// parent object with typed children
    /// </summary>
    public interface IDBParentObj<T> : IDBParentObj where T : IDBObj
    {
        /// <summary>
        /// Hides the untyped Children with an array of T.
        /// </summary>
        new T[] Children
        {
            get; set;
        }

        /// <summary>
        /// Typed version of InitChild returning T.
        /// </summary>
        new T InitChild(SqlDataReader sdr);
    }
}
