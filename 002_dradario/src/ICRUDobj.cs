using System.Linq;
using System.Data.SqlClient;
using dradario.accounts;

namespace dradario
{
    /// <summary>
    /// Interface with functions for the execution details
    /// </summary>
    public interface ICRUDobj : ISelObj
    {
        /// <summary>
        /// Procedure names for each operation; Can flags say whether delete or modify is allowed.
        /// </summary>
        string DelProc { get; }

        string CreateProc {get;}

        string ModifyProc
        { get; }

        bool CanDelete
        { get; }

        bool CanModify
        { get; }
        /// <summary>
        /// indicates whether object is new (i.e. not yet loaded from DB or needs to be added/created) or if it has already been loaded (i.e. needs to be updated)
        /// </summary>
        bool isNew();

        /// <summary>
        /// Parameter sets match DelProc, CreateProc and ModifyProc respectively.
        /// </summary>
        SqlParameter[] getDelParams();

        SqlParameter[] getCreateParams();

        SqlParameter[] getModifyParams();
    }
}
