/*
 * Int-backed outcomes of a licence check: zero is valid, 10 to 60 describe the master licence, 90
 * to 140 the child, and 200 upward server and registration cases.
 */
namespace dradario.licensing.client.enums
{
    public enum LicenseResult
	{

		valid = 0,


		masterUndefined = 10,


		masterPending = 20,

		masterNotValid = 30,

		masterCanceled = 40,

		masterOverageLimit = 50,

		masterRevokeEndUserLicenseAgreement = 60,


		childPending = 90,

		childNotFound = 100,


		childUndefined = 110,

		childNotValid = 120,


		childExpired = 130,



		childCanceled = 140,

		serverNotFound = 200,

		childAlreadyRegistered = 300,
		lidInvalid = 301
	}
}
