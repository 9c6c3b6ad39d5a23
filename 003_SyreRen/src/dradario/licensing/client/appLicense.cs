/*
 * Represents the license record stored on disk and converts it to and from bytes with
 * BinaryFormatter. Serialization goes through ISerializable and short string keys, with the state
 * stored as a single byte, so the key names and types form the file format. Reading rewinds the
 * stream and lets LicenseBinder admit only the license type and Guid. A malformed payload is
 * reported as a FormatException.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using dradario.licensing;
using System.Security.Permissions;

namespace dradario.licensing.client
{
    /// <summary>
    /// Serialized with custom key names instead of field layout, so renaming a property does not
    /// change the file format, but renaming a key does.
    /// </summary>
    [Serializable]
    public class appLicense : ISerializable
    {

        public Guid Master_ID
        {
            get;
            set;
        }

        public Guid Child_ID
        {
            get;
            set;
        }

        public DateTime ValidUnil
        {
            get;
            set;
        }

        public string CompanyName
        {
            get;
            set;
        }

        public string MachineName
        {
            get;
            set;
        }

        public string LicenseType
        {
            get;
            set;
        }

        public LicenseState MasterState
        {
            get;
            set;
        }

        public bool ChildRegistered
        {
            get;
            set;
        }

        public appLicense()
        {

        }

        /// <summary>
        /// Deserialization constructor that BinaryFormatter calls through ISerializable; it fills
        /// the properties from the stored keys.
        /// </summary>
        protected appLicense(SerializationInfo info, StreamingContext ctxt)
            : this()
        {
            init(info);
        }

        /// <summary>
        /// Takes its values from a server answer; CompanyName is not part of ChildLicense and keeps
        /// its current value.
        /// </summary>
        public void setValues(ChildLicense cl)
        {
            Master_ID = cl.Master_ID;
            Child_ID = cl.ID;
            ValidUnil = cl.MasterValidUntil;
            MachineName = cl.MachineName;
            LicenseType = cl.LicenseType;
            MasterState = cl.MasterState;
            ChildRegistered = cl.Registered;
        }

        /// <summary>
        /// Every key except licenseType is required, and a missing one throws a
        /// SerializationException, which Read turns into a FormatException.
        /// </summary>
        protected void init(SerializationInfo info)
        {
            Master_ID = getVal<Guid>(info, "mid");
            Child_ID = getVal<Guid>(info, "cid");
            ValidUnil = getVal<DateTime>(info, "vdate");
            MachineName = getVal<string>(info, "mname");
            try
            {
                LicenseType = getVal<string>(info, "licenseType");
            }
            catch(SerializationException)
            {
                LicenseType = "flexMIRT®";
            }
            // The state is stored as a byte, so a LicenseState value must fit in 0 to 255 to
            // round-trip.
            MasterState = (LicenseState)getVal<Byte>(info, "mstate");
            ChildRegistered = getVal<bool>(info, "creg");
        }

        /// <summary>
        /// GetValue converts the stored value to T, and the cast then unboxes it.
        /// </summary>
        static T getVal<T>(SerializationInfo info, string id)
        {
            return (T)info.GetValue(id, typeof(T));
        }

        /// <summary>
        /// Writes the same keys that init reads; any key added here must also be read there, or the
        /// value is lost on load.
        /// </summary>
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("mid", Master_ID);
            info.AddValue("cid", Child_ID);
            info.AddValue("vdate", ValidUnil);
            info.AddValue("mname", MachineName);
            info.AddValue("licenseType", LicenseType);
            info.AddValue("mstate", (Byte)MasterState);
            info.AddValue("creg", ChildRegistered);
        }

        /// <summary>
        /// Returns the whole record as BinaryFormatter bytes; writeFile saves this array as the
        /// license file.
        /// </summary>
        public virtual byte[] ToArray()
        {
            byte[] json = new byte[0];

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf1 = new BinaryFormatter();
                bf1.Serialize(ms, this);
                json = ms.ToArray();
            }

            return json;
        }
		
		[SecurityPermission(SecurityAction.LinkDemand, Flags= SecurityPermissionFlag.SerializationFormatter)]
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)  
	    {  
	        // The interface method only checks for null and then delegates, so subclasses
	        // customize saving by overriding the protected virtual method.
	        if (info == null) {
				throw new ArgumentNullException("info");
			}
			GetObjectData(info, context);
	    }

        /// <summary>
        /// The initial empty instance is always replaced by the result of the Stream overload, or
        /// an exception propagates.
        /// </summary>
        public static appLicense Read(byte[] buffer)
        {
            var al = new appLicense();
            using (var ms = new MemoryStream(buffer))
            {
                al = Read(ms);
            }
            return al;
        }

        public static appLicense Read(Stream s)
        {
            try
            {
                // Rewinds to the start so a stream that has already been read is parsed from its
                // first byte.
                if (s.CanSeek)
                {
                    s.Seek(0, SeekOrigin.Begin);
                }
                else
                {
                    s.Position = 0L;
                }

                var bf1 = new BinaryFormatter();
                bf1.Binder = new LicenseBinder();
                return (appLicense)bf1.Deserialize(s);
            }
            catch (SerializationException)
            {
                throw new System.FormatException("License format is invalid");
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw;
            }

        }

        /// <summary>
        /// Only allows the types that make up a stored license to be deserialized.
        /// </summary>
        sealed class LicenseBinder : SerializationBinder
        {
            /// <summary>
            /// Matching uses only the full type name and ignores the assembly name, so the same
            /// type from any assembly version is accepted.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(appLicense).FullName)
                {
                    return typeof(appLicense);
                }
                if (typeName == typeof(Guid).FullName)
                {
                    return typeof(Guid);
                }
                throw new SerializationException("Unexpected type in license data: " + typeName);
            }
        }
    }
}
