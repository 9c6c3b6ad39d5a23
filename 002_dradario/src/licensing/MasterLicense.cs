/*
 * Stores a master licence record: id, validity end, creation time, owning account, state, EULA
 * type and version. It can be copied from another IMasterLicense, and is read and written as a
 * masterlic XML element with one attribute per field.
 */
using System;
using System.Xml.Linq;

namespace dradario.licensing
{
    public class MasterLicense : IMasterLicense, IXmlObj
    {
        #region IMC Implementation

        public virtual Guid ID { get; set; }
        public virtual DateTime validUntil { get; set; }
        public virtual DateTime created { get; set; }
        public virtual int Account_ID { get; set; }
        public virtual LicenseState State { get; set; }
        public virtual LicenseType EULA_type { get; set; }
        public virtual decimal EULA_ver { get;  set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Shared defaults for the chained constructors: a trial licence at EULA version 0.
        /// </summary>
        protected MasterLicense()
        {
            EULA_type = LicenseType.Trial;
            EULA_ver = 0;
        }
        /// <summary>
        /// A licence opened for an account gets a new Guid and is valid until 30 days after now,
        /// both read from the local clock.
        /// </summary>
        public MasterLicense(int accountID) : this() { ID = Guid.NewGuid(); created = DateTime.Now; validUntil = DateTime.Now.AddDays(30); Account_ID = accountID; }
        public MasterLicense(IMasterLicense iml)
            : this()
        {
            init(iml);
        }
        public MasterLicense(Guid ID) : this() { this.ID = ID; }
        /// <summary>
        /// This constructor does not chain to the protected one; init sets every field from the
        /// XML, including type and version.
        /// </summary>
        public MasterLicense(XElement xml) { init(xml); }

        #endregion

        #region IMC Members

        public virtual void init(IMasterLicense iml)
        {
            ID = iml.ID;
            validUntil = iml.validUntil;
            created = iml.created;
            Account_ID = iml.Account_ID;
            State = iml.State;
            EULA_ver = iml.EULA_ver;
            EULA_type = iml.EULA_type;
        }

        public virtual void init(XElement xml)
        {
            // Reads only attributes, so a children element, as written by genMasterLicenseGroup,
            // is ignored here.
            ID = xml.getAttrValue<Guid>("id");
            validUntil = xml.getAttrValue<DateTime>("valid");
            created = xml.getAttrValue<DateTime>("created");
            Account_ID = xml.getAttrValue<int>("account_id");
            State = xml.getAttrValue<LicenseState>("state");
            EULA_type = xml.getAttrValue<LicenseType>("eutype");
            EULA_ver = xml.getAttrValue<decimal>("euver");
        }

        public virtual XElement ToXml()
        {
            return new XElement
                ("masterlic",
                new XAttribute("id", this.ID),
                new XAttribute("valid", this.validUntil),
                new XAttribute("created", this.created),
                new XAttribute("account_id", Account_ID),
                new XAttribute("state", State),
                new XAttribute("eutype", EULA_type),
                new XAttribute("euver", EULA_ver));
        }

        #endregion

    }
}
