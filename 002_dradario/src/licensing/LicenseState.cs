namespace dradario.licensing
{
    /// <summary>
    /// Codes are spaced in steps of ten with gaps; valid is 0, unlike the service enum where 0 is
    /// NONE and Active is 2.
    /// </summary>
    public enum LicenseState : byte
    {
        valid = 0,
        none = 10,
        masterPending = 20,
        referenced = 35,
        notFound = 36,
        registered = 37,
        masterCanceled = 40,
        childCanceled = 41,
        masterOverageLimit = 50,
        revokeEndUserLicenseAgreement = 60,
        sendNewEndUserLicenseAgreement = 70,
        NewEUA_SignOnly = 80,
        unsettled = 90
    }
}
