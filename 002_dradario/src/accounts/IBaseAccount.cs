/*
 * Generic account shape whose ID type T varies (Int32 for IAccount, Guid for IUniqueAccount),
 * holding name, state flags, type, level, password bytes, description and typed settings, and
 * serializable to XML.
 */
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using dradario.settings.account;

namespace dradario.accounts
{
    public interface IBaseAccount<T>: IXmlObj 
    {
        #region properties
        byte accountLevel
        {
            get; set;
        }
        
        AccountState accountState
        {
            get; set;
        }
        
        AccountType accountType
        {
            get; set;
        }
        
        T ID
        {
            get; set;
        }

        string Name
        {
            get; set;
        }
        
        byte[] password
        {
            get; set;
        }

        string description
        {
            get; set;
        }

        IAccountSetting[] settings
        {
            get; set;
        }
        #endregion

        #region methods

        /// <summary>
        /// Takes an accountSettingType and hands any found setting back through the out parameter
        /// alongside its bool result.
        /// </summary>
        bool findSetting(accountSettingType stype, out IAccountSetting acs);
        void setPassword(String pw);
        void init();
        #endregion

    }
}
