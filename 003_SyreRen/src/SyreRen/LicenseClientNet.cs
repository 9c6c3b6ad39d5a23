/*
 * Wraps the licensing client in a simpler facade that returns plain integer codes and strings.
 * Each check or registration builds a fresh LicenseClient, which loads the stored license file
 * when it is constructed. The outcome is cached in protected fields: the license details on
 * success, and an error message in every case. Callers then read those fields through the Get
 * methods. Any exception is turned into a trimmed message and the code 200, so callers test the
 * returned number rather than catching exceptions.
 */
using System;
using dradario;
using dradario.licensing;
using dradario.licensing.client;
using dradario.licensing.client.enums;
using WinFlexMIRT;
using System.IO;

namespace SyreRen
{
    public class LicenseClientNet
    {
        /// <summary>
        /// Set only when a check or registration returns valid; otherwise it keeps its last value,
        /// or DateTime.MinValue if none has succeeded yet.
        /// </summary>
        protected DateTime ExpirationDate;
        /// <summary>
        /// Overwritten by every CheckRegistration and Register call, with the client's message, a
        /// generic text for the result, or a trimmed exception message.
        /// </summary>
        protected string ErrorMessage;
        protected string LicenseType;
        /// <summary>
        /// Stored as the lower-case string form of the GUID, like InstallationKey below.
        /// </summary>
        protected string MasterKey;
        protected string InstallationKey;
        protected appLicense License;

        public int GetVersion()
        {
            return 101;
        }

        public bool TestConnection()
        {
            var reg = new Registrar();
            return reg.TestConnection();
        }

        /// <summary>
        /// Keeps only the text after the marker, up to the first newline; for example "x
        /// dradario.DradarioException: Bad key\n at Y" becomes " Bad key", keeping the leading
        /// space. Input without the marker is returned unchanged.
        /// </summary>
        public string FormatErrorMessage(string input)
        {
            string output = input;
            string marker = " dradario.DradarioException:";
            int start = input.IndexOf(marker);
            if (start != -1) {
                // The marker itself begins with a space, so a match needs a space before the
                // exception type name.
                output = output.Substring(start + marker.Length);
                int end = output.IndexOf('\n');
                if (end != -1)
                {
                    output = output.Substring(0, end);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns the LicenseResult as an int, or 200 if anything throws, including a failure
        /// while the constructor reads the license file.
        /// </summary>
        public int CheckRegistration(int softwareId, string version)
        {
            var _client = new LicenseClient(softwareId);
            // This default is returned only if checkLicense does not assign a value, which happens
            // only when it throws, and then 200 is returned instead.
            LicenseResult status = LicenseResult.serverNotFound;

            try
            {
                // Passing true lets the client contact the license server when it can reach it.
                status = _client.checkLicense(true, softwareId, version);
                if (status == LicenseResult.valid)
                {
                    LicenseType = _client.License.LicenseType;
                    ExpirationDate = _client.License.ValidUnil;
                    MasterKey = _client.License.Master_ID.ToString().ToLower();
                    InstallationKey = _client.License.Child_ID.ToString().ToLower();
                }

                // The client's own message comes first; the generic text below is used only when
                // the client left Msg null or empty.
                ErrorMessage = _client.Msg;

                if (string.IsNullOrEmpty(ErrorMessage))
                {
                    ErrorMessage = GetResultMessage(status);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = FormatErrorMessage(ex.Message);
                return 200;
            }
            return (int)status;
        }

        /// <summary>
        /// Registers this machine with a master license key string, which must parse as a GUID; the
        /// cached fields and the error message follow the same rules as CheckRegistration.
        /// </summary>
        public int Register(int softwareId, string key, string version)
        {
            var _client = new LicenseClient(softwareId);
            LicenseResult result = LicenseResult.serverNotFound;

            try
            {
                var lic = new LicenseAccount();
                lic.masterLic = key;
                result = _client.register(lic, softwareId, version);

                if (result == LicenseResult.valid)
                {
                    LicenseType = _client.License.LicenseType;
                    ExpirationDate = _client.License.ValidUnil;
                    MasterKey = _client.License.Master_ID.ToString().ToLower();
                    InstallationKey = _client.License.Child_ID.ToString().ToLower();
                }

                ErrorMessage = _client.Msg;

                if (string.IsNullOrEmpty(ErrorMessage))
                {
                    ErrorMessage = GetResultMessage(result);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = FormatErrorMessage(ex.Message);
                return 200;
            }

            return (int)result;
        }

        /// <summary>
        /// Checks account credentials only and does not register a license: it returns 0 if the
        /// server accepts them and 200 otherwise, with the reason left in ErrorMessage.
        /// </summary>
        public int Register(int softwareId, string username, string password, string version)
        {
            var _client = new LicenseClient(softwareId);

            try
            {
                var res = new LicenseAccount();
                res.Name = username;
                // The password is passed through the SHA256 string extension before it is sent.
                res.password = password.SHA256();
                res.masterLic = null;

                var valid = _client.CheckAccount(res, softwareId);
                // CheckAccount returns 0 when the server cannot be reached, so an unreachable
                // server is reported as invalid account information.
                if (valid < 1)
                {
                    throw new Exception("Invalid account information");
                }
                return 0;
            }
            catch (Exception ex)
            {
                ErrorMessage = FormatErrorMessage(ex.Message);
                return 200;
            }
        }

        public string GetErrorMessage()
        {
            return ErrorMessage;
        }

        public string GetExpirationDate()
        {
            return ExpirationDate.ToString();
        }

        /// <summary>
        /// Negative once the expiry has passed; for example, an expiry 36 hours from now gives 1.5.
        /// </summary>
        public double GetDaysToExpiration()
        {
            return (ExpirationDate - DateTime.Now).TotalDays;
        }

        /// <summary>
        /// Uses the cached fields, so it shows the last successful result, or empty values and
        /// DateTime.MinValue if nothing has succeeded yet.
        /// </summary>
        public string GetOutputMessage()
        {
            return string.Format("{0} - master key: {1}, installation key: {2}, valid until: {3}",
                LicenseType, MasterKey, InstallationKey, GetExpirationDate());
        }

        /// <summary>
        /// Fallback text for a result when the client supplied no message; any result not listed
        /// gets the generic verification error.
        /// </summary>
        private string GetResultMessage(LicenseResult result)
        {
            switch (result)
            {
                case LicenseResult.valid:
                    return "License is valid.";

                case LicenseResult.masterUndefined:
                    return "No license information found";
                case LicenseResult.masterPending:
                    return "The is a payment pending for this license";
                case LicenseResult.masterNotValid:
                    return "License is not valid";
                case LicenseResult.masterCanceled:
                    return "The license has veen";
                case LicenseResult.masterOverageLimit:
                    return "No child licenses available for registration, all available licenses have been used.";
                case LicenseResult.masterRevokeEndUserLicenseAgreement:
                    return "There is a new License Agreement which must be signed";
                
                case LicenseResult.childPending:
                    return "The is a payment pending for this license";
                case LicenseResult.childNotFound:
                    return "An error occurred while transmitting data over the network. Please try again later.";
                case LicenseResult.childUndefined:
                    return "No license information found";
                case LicenseResult.childNotValid:
                    return "Invalid license key";
                case LicenseResult.childExpired:
                    return "The license has expired";
                case LicenseResult.childCanceled:
                    return "The license has been disabled";
                case LicenseResult.childAlreadyRegistered:
                    return "The license is already registered to a different machine";
                default:
                    return "An error occurred while verifying license information";
                    
            }
        }

        /// <summary>
        /// Directory creation errors are swallowed, so the returned path may point into a folder
        /// that does not exist.
        /// </summary>
        protected string GetLicensePath(int softwareVersion)
        {
            var dir = @"c:\ProgramData\DRADARIO";
            try
            {
                Directory.CreateDirectory(dir);
            }
            catch (Exception) { }

            return string.Format("{0}\\client_{1}.dat", dir, softwareVersion);
        }
    }
}
