namespace dradario.licensing.client.enums
{
    /// <summary>
    /// Local result codes; the first few mirror LicenseState numbers (0, 10, 20, 40, 50, 60, 90).
    /// </summary>
    public enum LicenseResult
	{

		LicenseOk = 0,


		LicenseNone = 10,


		LicensePending = 20,

		LicenseInvalid = 30,

		LicenseCanceled = 40,

		LicenseFull = 50,

		LicenseNewEUA = 60,


		LicensePendingPayment = 90,

		LicenseFailNetwordError = 100,


		LicenseFailNotRegistered = 110,

		LicenseFailInvalidKey = 120,


		LicenseFailExpired = 130,



		LicenseFailDisabled = 140,

		LicenseFailOther = 200,

		/// <summary>
		/// 300 and 301 sit apart from the 100-200 failure range.
		/// </summary>
		LicenseFailOtherMachine = 300,
		KeyNotFound = 301
	}
}
