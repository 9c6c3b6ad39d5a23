using System;

namespace dradario
{
    /// <summary>
    /// database object with logging details
    /// </summary>
    public interface IBaseDBobj : IDBObj
    {
        /// <summary>
        /// Which log category this object's actions are written under.
        /// </summary>
        ActionObjects ActionObject
        {
            get;
        }

        /// <summary>
        /// Re-declared with a setter, hiding the read-only AE_ProcName from IDBinitObj.
        /// </summary>
        new String AE_ProcName
        {
            get; set;
        }

        bool uselog
        {
            get; set;
        }
    }
}
