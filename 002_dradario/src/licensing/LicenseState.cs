namespace dradario.licensing
{
    /// <summary>
    /// Codes are spaced in steps of ten with gaps; Active is 0, unlike the service enum where 0 is
    /// NONE and Active is 2.
    /// </summary>
    public enum LicenseState : byte
    {
        Active = 0,
        NONE = 10,
        Pending = 20,
        InvalidSoftware = 35,
        KeyNotFound = 36,
        LicenseFailOtherMachine = 37,
        Canceled = 40,
        Disabled = 41,
        Full = 50,
        NewEUA = 60,
        NewEUA_Unlocked = 70,
        NewEUA_SignOnly = 80,
        PendingPayment = 90
    }
}
