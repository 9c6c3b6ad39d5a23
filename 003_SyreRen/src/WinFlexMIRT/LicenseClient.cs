/*
 * Keeps a license record for one software ID in a local file and checks it against the license
 * server. Both constructors load the most recently written license file into License. checkLicense
 * and register then either talk to the Registrar or fall back to the stored state, and each path
 * ends in ValidateLicenseDate. That method saves any server answer through writeToLocal and turns
 * the license state into a LicenseResult plus a user message in Msg. Valid, ServerFound and Msg
 * are shared state set along the way, and callers read them after each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using dradario;
using dradario.licensing;
using dradario.licensing.client;
using dradario.licensing.client.enums;
namespace WinFlexMIRT
{
	public class LicenseClient
	{
		/// <summary>
		/// Holds the last account ID returned by CheckAccount, which resets it to 0 first.
		/// </summary>
		private int _accID;
		private appLicense _License;
		
		/// <summary>
		/// Starts with an empty handler, so it can be raised without a null check even when no one
		/// has subscribed.
		/// </summary>
		public event EventHandler<dradario.stringEventArgs> DebugEvent = delegate {};

        /// <summary>
        /// Known software IDs; getFolderName maps each one to the folder its license file lives in.
        /// </summary>
        private const int DRADARIOSofwareFlexMIRT = 101;
        private const int DRADARIOSofwareAdapTest = 102;
        private const int DRADARIOSoftwareHLM8 = 201;
        private const int DRADARIOSoftwareIRTPro = 202;
        private const int DRADARIOSoftwareSupermix = 203;
        private const int DRADARIOSoftwareLisrel = 204;
        private const int DRADARIOSoftwareBilog = 205;
        private const int DRADARIOSoftwarePARSCALE = 206;
        private const int DRADARIOSoftwareAUXAL = 207;
        private const int DRADARIOSoftwareHLM7 = 208;
        private const int DRADARIOSoftwareLISREL9 = 209;
        private const int DRADARIOSoftwareMULTILOG = 210;
    	
        /// <summary>
        /// IDs below 200, and 202, get the first account address; every other ID gets the second.
        /// For example, 101 and 202 go to the first, while 205 goes to the second.
        /// </summary>
        private string GetAccountURL(int softwareId)
        {
            if (softwareId == DRADARIOSoftwareIRTPro || softwareId < 200)
            {
                return "https://store.example/";
            }
            else
            {
                return "https://accounts.example/";
            }
        }

        /// <summary>
        /// Reset to false at the start of checkLicense and ValidateLicenseDate, and set to false
        /// when the server cannot be reached during register.
        /// </summary>
        public bool Valid { get; set; }

        public bool Registered { get; set; }

        /// <summary>
        /// Reads through License, so it throws if no license file was loaded or registered.
        /// </summary>
        public LicenseState MasterState
        {
            get {
                return License.MasterState;
            }
        }


		/// <summary>
		/// Set by register and checkLicense after testing the connection; ValidateLicenseDate saves
		/// server data to disk only when it is true.
		/// </summary>
		public bool ServerFound {
			get;
			set;
		}
		
		private IMOTD _motd = dradario.licensing.MOTD.Default;

        private bool _exists;

        /// <summary>
        /// True only after a license file was found and parsed without error by loadfile.
        /// </summary>
        public bool Exists { 
			get { 
				return _exists; 
			}
			set { 
				_exists = value; 
			}
		}

        /// <summary>
        /// The user-facing explanation of the last result; some paths, such as an expired or
        /// missing license in checkLicense, leave the previous text in place.
        /// </summary>
        public string Msg { get; protected set; }
		
		public IMOTD MessageOfTheDay {
			get {
				return _motd;
			}
			protected set {
				_motd = value;
			}
		}
		
        /// <summary>
        /// A single Registrar shared by register, CheckAccount and the MOTD calls; checkLicense
        /// creates its own Registrar instead.
        /// </summary>
        Registrar _reg = new Registrar();
		
		public appLicense License { 
			get { 
				return _License; 
			}
			set { 
				_License = value; 
			}
		}
		
		/// <summary>
		/// Construction reads only the local file and does not contact the server; if the file
		/// exists but cannot be parsed, the exception from loadfile reaches the caller.
		/// </summary>
		public LicenseClient (int softwareID)
		{
			loadfile(true, softwareID);
		}

        public LicenseClient(bool callServer, int softwareID)
        {
            loadfile(callServer, softwareID);
        }

        /// <summary>
        /// Returns 0 when the server cannot be reached; otherwise it returns whatever
        /// RegisterAccount gives back.
        /// </summary>
        public int CheckAccount(LicenseAccount info, int softwareId)
        {
            _accID = 0;

            if (_reg.TestConnection())
            {
                _accID = _reg.RegisterAccount(info, softwareId);
            }

            return _accID;
        }

        public MasterLicenseGroup CreateMasterLicense(int accountID)
        {
            return _reg.CreateMasterLic(accountID);
        }

        public IMOTD getMOTD()
        {
            return _reg.GetMOTD();
        }

        /// <summary>
        /// Register a master license to a computer
        /// </summary>
		/// <param name="info">Account information holding the master license key.</param>
        /// <param name="softwareID">Software ID.</param>
		public LicenseResult register(LicenseAccount info, int softwareID, String version)
		{
            // The new record replaces License only after a server call, so a bad key or an
            // unreachable server leaves the loaded license untouched.
            appLicense lic = new appLicense();
			ChildLicense cl = null;
            if (_reg.TestConnection())
            {
            	ServerFound = true;
            	// Without a key, or with one that is not a GUID, the method returns childNotValid
            	// before any server registration.
            	if (info.masterLic != null) {
            		Guid m;
            		if (Guid.TryParse(info.masterLic, out m)) {
            			cl = _reg.RegisterChild(m, Environment.MachineName, softwareID);
	            		lic.setValues(cl);
	            	} else {
	            		Msg = "The License key should contain 32 digits with 4 dashes (xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx).";
	            		return LicenseResult.childNotValid;
	            	}
            	} else {
	            	Msg = "The License key should contain 32 digits with 4 dashes (xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx).";
	            	return LicenseResult.childNotValid;
            	}
				
                License = lic;

                // A null answer from RegisterChild skips saving and validation and falls through
                // to serverNotFound.
                if (cl != null) {
                	writeToLocal(cl, softwareID);
                	// ServerFound is true here, so ValidateLicenseDate writes the record again
                	// through writeToLocal.
                	return ValidateLicenseDate(cl, softwareID, version);
                }

            }
            else
            {
            	Msg = "License server could not be reached, please confirm your internet connection and try again.";
            	DebugEvent(this, new dradario.stringEventArgs(Registrar.serverAddress));
                Valid = false;
            }

            return LicenseResult.serverNotFound;

		}
		
		/// <summary>
		/// Hashes the ASCII bytes of the input and returns 32 upper-case hex characters, which is
		/// the form the offline license compare below expects.
		/// </summary>
		public string CreateMD5(string input) {
		    // Use input string to calculate MD5 hash
		    using (MD5 md5 = System.Security.Cryptography.MD5.Create())
		    {
		        byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
		        byte[] hashBytes = md5.ComputeHash(inputBytes);

		        // Convert the byte array to hexadecimal string
		        System.Text.StringBuilder sb = new System.Text.StringBuilder();
		        for (int i = 0; i < hashBytes.Length; i++)
		        {
		            sb.Append(hashBytes[i].ToString("X2"));
		        }
		        return sb.ToString();
		    }
		}

        /// <summary>
        /// Check local license state, optionally checks with the license server
        /// </summary>
        /// <param name="getFromServer"></param>
        /// <returns></returns>
		public LicenseResult checkLicense(bool getFromServer, int softwareID, string version)
		{

			Valid = false;

			// With no stored license there is nothing to check, so neither the server nor the file
			// is touched.
			if (License == null)
			{
				return LicenseResult.masterUndefined;
			}
			
			
			ChildLicense cl = null;


            // An expired license is rejected before any server contact, so an expired file cannot
            // be refreshed through this method.
            if (License.ValidUnil < DateTime.Now)
            {
            	return LicenseResult.childExpired;
            }
            
            // The offline form requires exactly four '|'-separated fields: a marker, a company
            // name, a software ID and a hash; a value with any other field count continues to the
            // normal check below.
            if(License.MachineName.Contains("AFXSOLK|")) {
            	//AFXSOLK|my corporation|103|xxxxxxx
            	string[] parts = License.MachineName.Split('|');
            	if (parts.Length == 4) {
            		License.LicenseType = "Special offline license For " + parts[1];
            		License.CompanyName = parts[1];
            		// Int32.Parse throws on a non-numeric ID field, and that exception reaches the
            		// caller.
            		if (Int32.Parse(parts[2]) != softwareID) {
        				Msg = string.Format("The license key that was used is for different software");
            			return LicenseResult.masterNotValid;
            		}
            		
            		String pass = parts[3];
            		
            		// The expected hash is the MD5 of company name, software ID and a fixed
            		// suffix, joined by '|'; the comparison is ordinal, so the stored hash must be
            		// upper-case hex.
            		String txt = License.CompanyName + "|" + softwareID.ToString() + "|GetWindowTextA";
            		String hash = CreateMD5(txt);
            		
            		if (pass != hash) {
            			return LicenseResult.masterNotValid;
            		}
            		return LicenseResult.valid;
            	}
            }
			

            // When getFromServer is false, cl stays null and ServerFound keeps its earlier value,
            // so ValidateLicenseDate works only from the stored record.
            if (getFromServer)
            {
            	
                var testConn = new Registrar();
            	// Offline, the decision rests on the stored record: it must belong to this
            	// machine, compared case-insensitively, and its saved state is mapped to a result
            	// without writing anything.
            	if (!testConn.TestConnection()) {
					ServerFound = false;
            		if (License.MachineName.ToUpper() != Environment.MachineName.ToUpper()) {
            			return LicenseResult.masterNotValid;
            		}
            		
            		// The count runs from now to midnight on the expiry date and is rounded; for
            		// example, an expiry date 5 days ahead checked at 18:00 gives 4.25, which
            		// rounds to 4.
            		double days = Math.Round((License.ValidUnil.Date - DateTime.Now).TotalDays, 0);
            		
		    		switch (License.MasterState) {
		    			case LicenseState.masterPending:
		    				Msg = string.Format("License pending confirmation until {0:MM/dd/yyyy} ({1} days).", License.ValidUnil.Date, days);
		    				return LicenseResult.masterPending;
		    			case LicenseState.valid:
		    				Msg = string.Format("License valid, expires {0:MM/dd/yyyy} ({1} days).", License.ValidUnil.Date, days);
		    				return LicenseResult.valid;
		    			case LicenseState.masterCanceled:
		    				Msg = "License has been canceled, please renew your master license.";
		    				return LicenseResult.masterCanceled;
		    			case LicenseState.masterOverageLimit:
		    				Msg = "No child licenses available for registration, all available licenses have been used.";
		    				return LicenseResult.masterOverageLimit;
		    			case LicenseState.revokeEndUserLicenseAgreement:
		    				Msg = string.Format("There is a new License Agreement which must be signed.\r\nPlease go to {0} \r\nand sign the new agreement documents.\r\n\r\nThe software cannot be used until the License Agreement has been signed.", GetAccountURL(softwareID));
		    				return LicenseResult.masterRevokeEndUserLicenseAgreement;
		    			case LicenseState.sendNewEndUserLicenseAgreement:
		    				Msg = string.Format("There is a new License Agreement which must be signed.\r\nPlease go to {0} \r\nand sign the new agreement documents.", GetAccountURL(softwareID));
		    				return LicenseResult.masterRevokeEndUserLicenseAgreement;
		    			case LicenseState.unsettled:
		    				Msg = string.Format("License is pending payment.\r\nPlease go to {0} for payment instructions.", GetAccountURL(softwareID));
		    				return LicenseResult.childPending;
		    			case LicenseState.none:
		    				return LicenseResult.masterUndefined;
		    			case LicenseState.referenced:
            				Msg = string.Format("The license key that was used is for different software");
		    				return LicenseResult.masterNotValid;
		    			default:
		    				Msg = "License not valid";
		    				return LicenseResult.masterNotValid;
		    		}
            	} else {
            		ServerFound = true;
            	    // An answer with an empty ID is treated as unknown to the server, so the child
            	    // is registered again once using its own Child_ID and the stored machine name.
            	    cl = testConn.confirmLicense(License.Master_ID, License.Child_ID, softwareID, version);
		            if (cl != null && cl.ID == Guid.Empty)
		            {
		                cl = testConn.RegisterChild(License.Child_ID, License.MachineName, softwareID);
		            }
		            
		            // If re-registering also returns an empty ID, the local file is deleted so
		            // that the next load finds no license.
		            if (cl != null && cl.ID == Guid.Empty) {
		            	deleteFile(softwareID);
		            	return LicenseResult.masterUndefined;
		            }
            	}

			}

			// cl may be null here, on the offline-skip path or after a null server answer, and
			// writeToLocal then does nothing.
			return ValidateLicenseDate(cl, softwareID, version);

		}

        /// <summary>
        /// Write ChildLicense properties to new or existing License file
        /// </summary>
        /// <param name="cl">ChildLicense</param>
        /// <param name="softwareID">Software ID</param>
        void writeToLocal(ChildLicense cl, int softwareID)
        {
            if (cl != null) {
                License.ValidUnil = cl.MasterValidUntil;
				License.MasterState = cl.MasterState;
				License.MachineName = cl.MachineName;
				License.Child_ID = cl.ID;
				License.LicenseType = cl.LicenseType;
				License.Master_ID = cl.Master_ID;
				License.ChildRegistered = cl.Registered;

				writeFile(softwareID);
            }
        }

        /// <summary>
        /// Process the license expiration and local machine state
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="softwareID"></param>
        /// <returns></returns>
        LicenseResult ValidateLicenseDate(ChildLicense cl, int softwareID, string version)
        {
            Valid = false;
            if (ServerFound)
            {
                writeToLocal(cl, softwareID);
            }

            // The comparison is by day, so a license remains usable through its whole expiry date
            // and fails from the following day.
            if (License.ValidUnil.Date < DateTime.Today) 
            {
            	Msg = string.Format("Your license has expired on {0:MM/dd/yyyy}. Please log into your account at {1} to review your options.", License.ValidUnil.Date, GetAccountURL(softwareID));
                return LicenseResult.childExpired;
            }

            if (License.MasterState == LicenseState.valid)
            {
                // A valid license with no machine name is registered to this machine using its
                // Child_ID as the key, then checked again from the server through a recursive
                // call.
                if (License.MachineName == null)
                {
                    var x = new LicenseAccount();
                    x.masterLic = License.Child_ID.ToString();
                    register(x, softwareID, version);
                    return checkLicense(true, softwareID, version);
                }
                else if (License.MachineName.ToUpper() != Environment.MachineName.ToUpper())
                {

                    // Software ID 0 returns masterNotValid without setting a message.
                    if (softwareID == 0)
                    {
                        return LicenseResult.masterNotValid;
                    }

                    Msg = string.Format("The license is already registered to a different machine. Please log into your account at {0} to unregister or reset an existing installation.", GetAccountURL(softwareID));
                    return LicenseResult.childAlreadyRegistered;

                }
            }

            double days = Math.Round((License.ValidUnil.Date - DateTime.Now).TotalDays, 0);

            // sendNewEndUserLicenseAgreement gives the same result as
            // revokeEndUserLicenseAgreement, but its message leaves out the line saying the
            // software cannot be used.
            switch (License.MasterState)
            {
                case LicenseState.none:
                    return LicenseResult.masterUndefined;
                case LicenseState.valid:
                    Msg = string.Format("License valid, expires {0:MM/dd/yyyy} ({1} days).", License.ValidUnil.Date, days);
                    return LicenseResult.valid;
                case LicenseState.masterPending:
                    Msg = string.Format("License pending confirmation until {0:MM/dd/yyyy} ({1} days). Please review messages in your account to complete the pending action.", License.ValidUnil.Date, days);
                    return LicenseResult.masterPending;
                case LicenseState.masterCanceled:
                    Msg = string.Format("License has been canceled, please renew your master license. Please log into your account at {0} to review your options.", GetAccountURL(softwareID));
                    return LicenseResult.masterCanceled;
                case LicenseState.childCanceled:
                    Msg = string.Format("The license has been disabled. Please log into your account at {0} to review your options.", GetAccountURL(softwareID));
                    return LicenseResult.childCanceled;
                case LicenseState.masterOverageLimit:
                    Msg = string.Format("No child licenses available for registration, all available licenses have been used. Please log into your account at {0} to unregister or reset an existing installation.", GetAccountURL(softwareID));
                    return LicenseResult.masterOverageLimit;
                case LicenseState.revokeEndUserLicenseAgreement:
                    Msg = string.Format("There is a new License Agreement which must be signed.\r\nPlease go to {0} \r\nand sign the new agreement documents.\r\n\r\nThe software cannot be used until the License Agreement has been signed.", GetAccountURL(softwareID));
                    return LicenseResult.masterRevokeEndUserLicenseAgreement;
                case LicenseState.sendNewEndUserLicenseAgreement:
                    Msg = string.Format("There is a new License Agreement which must be signed.\r\nPlease go to {0} \r\nand sign the new agreement documents.", GetAccountURL(softwareID));
                    return LicenseResult.masterRevokeEndUserLicenseAgreement;
                 case LicenseState.unsettled:
                    Msg = string.Format("License is pending payment.\r\nPlease go to {0} for payment instructions.", GetAccountURL(softwareID));
                    return LicenseResult.childPending;
                case LicenseState.referenced:
                    Msg = string.Format("The license key that was used is for different software", GetAccountURL(softwareID));
                    return LicenseResult.masterNotValid;
                 case LicenseState.notFound:
                    Msg = string.Format("No license found with this key. Please log into your account at {0} to review your options", GetAccountURL(softwareID));
                    return LicenseResult.lidInvalid;
                case LicenseState.registered:
                    Msg = string.Format("The license is already registered to a different machine", GetAccountURL(softwareID));
                    return LicenseResult.childAlreadyRegistered;
                default:
                    Msg = string.Format("License not valid. State = {0}", License.MasterState);
                    return LicenseResult.masterNotValid;
            }
        }

        /// <summary>
        /// Any ID not in the constants above throws DradarioException, so every path lookup for an
        /// unknown ID fails.
        /// </summary>
        public string getFolderName(int softwareId) {
        	switch (softwareId) {
                case DRADARIOSofwareFlexMIRT:
                    return "flexMIRT";
                case DRADARIOSofwareAdapTest:
                    return "AdapTest";
        		case DRADARIOSoftwareHLM8:
        			return "HLM8";
        		case DRADARIOSoftwareIRTPro:
        			return "IRTPro";
        		case DRADARIOSoftwareSupermix:
        			return "Supermix";
        		case DRADARIOSoftwareLisrel:
        			return "Lisrel";
        		case DRADARIOSoftwareBilog:
        			return "Bilog";
        		case DRADARIOSoftwarePARSCALE:
        			return "PARSCALE";
        		case DRADARIOSoftwareAUXAL:
        			return "AUXAL";
        		case DRADARIOSoftwareHLM7:
        			return "HLM7";
        		case DRADARIOSoftwareLISREL9:
        			return "LISREL9";
        		case DRADARIOSoftwareMULTILOG:
        			return "MULTILOG";
        		default:
        			throw new DradarioException("Uknown software type: " + softwareId.ToString());
        	}
        }
        
        /// <summary>
        /// Candidate folders are the shared application data folder, unless noaddmin is true,
        /// followed by the user's local application data folder.
        /// </summary>
        public string getLicensePath(int softwareId, bool write, bool noaddmin = false) {
        	var folderName = getFolderName(softwareId);
        	var dirs = new List<string>();
            if (!noaddmin)
            {
                dirs.Add(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)); //C:\ProgramData
            }
        	dirs.Add(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)); //C:\Users\Username\AppData\Local
        	// Write mode returns the first candidate folder where a test file can be created and
        	// deleted, creating the folder if needed; if none works it throws.
        	if (write) {
        		foreach (var d in dirs) {
        			var dir = String.Format(@"{0}\{1}", d, folderName);
        			var testFile = String.Format("{0}\\{1}\\test_client.dat", d, folderName);
        			var dataFile = String.Format("{0}\\{1}\\client.dat", d, folderName);
		        	try {
			        	if (!Directory.Exists(dir)) {
			        		Directory.CreateDirectory(dir);
			        	}
			        	File.WriteAllText(testFile, "test");
			        	File.Delete(testFile);
		        		return dataFile;
		        	} catch (Exception) {}
        		}
        		throw new DradarioException("User account does not have permission to write license file. This program must be run with elevated privileges. \r\nError code wc1");
        	} else {
        		// Read mode returns the existing file with the newest write time, or null if there
        		// is none; a file dated before 1980 is never chosen because the comparison is
        		// strict.
        		DateTime lastAccess = new DateTime(1980,1,1);
        		string file = null;
        		foreach (var d in dirs) {
        			var dataFile = String.Format("{0}\\{1}\\client.dat", d, folderName);
		        	if (File.Exists(dataFile)) {
		        		var dt = File.GetLastWriteTime(dataFile);
		        		if (lastAccess < dt) {
		        			lastAccess = dt;
		        			file = dataFile;
		        		}
		        	}
        		}
        		return file;
        	}
        }

        /// <summary>
        /// Only the write itself is guarded; if it fails, the method retries once with noaddmin
        /// set, so the user folder is tried, and a second failure throws with the path and the
        /// reason.
        /// </summary>
        public void writeFile(int softwareID, bool noaddmin = false)
        {
        	// Resolving the path in write mode can itself throw when no candidate folder is
        	// writable, and that happens before the guarded write.
        	var path = getLicensePath(softwareID, true, noaddmin);
            var obj = License.ToArray();

			try {
            	File.WriteAllBytes(path, obj);
			} catch (Exception ex) {
				if (!noaddmin) {
					writeFile(softwareID, true);
					return;
				}
				throw new Exception((String.Format("User account does not have permission to write license file:\r\n{0} \r\nThis program must be run with elevated privileges. \r\nError: {1}", path, ex.Message)));
			}
        }

        /// <summary>
        /// The path is resolved in write mode, like writeFile, so this removes the file in the
        /// first writable folder, not necessarily the newest one that loadfile read.
        /// </summary>
        public void deleteFile(int softwareID)
        {
        	var path = getLicensePath(softwareID, true);
			if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// callServer is not used here. A missing file, which gives a null path, leaves License
        /// null and Exists false.
        /// </summary>
        protected void loadfile(bool callServer, int softwareID)
        {
            Exists = false;
            var path = getLicensePath(softwareID, false);
            if (File.Exists(path))
            {
				var result = false;
                var data = File.ReadAllBytes(path);
                // finally records whether parsing succeeded but does not catch, so a parse failure
                // sets Exists to false and still throws out of the constructor.
                try {
	                License = appLicense.Read(data);
	                result = true;
				} finally {
					Exists = result;
				}
            }
        }
    }
}
