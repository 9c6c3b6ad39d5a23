/*
 * Byte-backed codes naming the kind of object an action touched; ISelObj and IBaseDBobj expose one
 * through ActionObject.
 */
namespace dradario
{
    public enum ActionObjects : byte
    {
        Unknown = 0,
        Account = 1,
        AccountSetting = 2,
        GeneralSetting = 3,
        Module = 4,
        ModuleConnector = 5,
        ProjectSetting = 6,
        Emailer = 7,
        ResponseObject = 8,
        SubjectAccount = 9,
        ScaelSetting = 10,
        AccountLinks = 50,
        Payment = 51,
        MasterLic = 52,
        ChildLic = 53,
        EULA = 54,
        ScaleLic = 55,
        /// <summary>
        /// Values 90 to 92 name error and alert categories, not object kinds.
        /// </summary>
        Generic_Error = 90,
        DB_Error = 91,
        Security_Alert = 92
    }
}
