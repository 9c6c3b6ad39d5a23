/*
 * Talks to the licensing SOAP service, one client per operation. call builds a
 * WebLicensingSoapClient for the static serverAddress, runs one delegate on it and then aborts the
 * client. Each public method then wraps the reply in a licensing record or returns it as it is.
 * serverAddress is read again on every call, so a new value takes effect on the next call. Errors
 * from the service propagate to the caller, except in TestConnection, which turns them into false.
 */
using System;
using System.ServiceModel;
using dradario.licensing.client.WebLicensingService;

namespace dradario.licensing.client
{
    /// <summary>
    /// Registers and confirms licences with the licensing web service.
    /// </summary>
    public class Registrar
    {
        /// <summary>
        /// The service address: DRADARIO_LICENSE_SERVER when set, else the vendor's service.
        /// </summary>
        public static string serverAddress = Environment.GetEnvironmentVariable("DRADARIO_LICENSE_SERVER")
            ?? "https://licensing.example/WebLicensing.asmx";

        /// <summary>
        /// Builds a new client for each operation, so nothing is reused between calls and no shared
        /// client state needs locking.
        /// </summary>
        T call<T>(Func<WebLicensingSoapClient, T> operation)
        {
            var mode = serverAddress.StartsWith("https:", StringComparison.OrdinalIgnoreCase)
                ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
            var client = new WebLicensingSoapClient(new BasicHttpBinding(mode), new EndpointAddress(serverAddress));
            try
            {
                return operation(client);
            }
            finally
            {
                // This runs both after a normal return and after a throw, so no client outlives
                // the call. The result has already been computed by the time it runs.
                client.Abort();
            }
        }

        public bool TestConnection()
        {
            var txt = Guid.NewGuid().ToString();
            try
            {
                // A random GUID makes a fixed or cached reply fail the comparison. Only an exact
                // echo of the same text counts as connected.
                return call(c => c.echo(txt)) == txt;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public ChildLicense RegisterChild(Guid masterID, string machineName, int softwareID)
        {
            // The call has no catch of its own, so a failed request surfaces here as an exception
            // rather than as an empty licence.
            return new ChildLicense(call(c => c.RegisterLicense(masterID, machineName, softwareID)));
        }

        public ChildLicense confirmLicense(Guid masterID, Guid childID, int softwareID, string version)
        {
            return new ChildLicense(call(c => c.ConfirmRegistration(masterID, childID, softwareID, version)));
        }

        /// <summary>
        /// Returns the account ID the service gives; 0 or less means the account was refused.
        /// </summary>
        public int RegisterAccount(LicenseAccount info, int softwareId)
        {
            return call(c => c.CreateAccount(info.ToXml()));
        }

        public MasterLicenseGroup CreateMasterLic(int accountID)
        {
            return new MasterLicenseGroup(call(c => c.CreateMasterLicense(accountID)));
        }

        public IMOTD GetMOTD()
        {
            return new MOTD(call(c => c.getMOTD()));
        }
    }
}
