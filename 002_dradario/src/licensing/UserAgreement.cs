/*
 * Keeps one agreement record (its own ID, the licence document's EULA_ID, the account, the
 * creation time, and whether and when it was signed). It can be built three ways: fresh with a new
 * ID and the current time, copied from another IUserAgreement, or read from the XML attributes
 * that ToXml writes. Reading XML back through init(XElement) restores every field that ToXml
 * wrote.
 */
using System;
using System.Xml.Linq;

namespace dradario.licensing
{
    /// <summary>
    /// Record of an account's agreement to a licence document, carried in XML as attributes.
    /// </summary>
    public class UserAgreement : IUserAgreement, IXmlObj
    {

        #region Interface Impl

        public virtual Guid ID { get; set; }
        public virtual Guid EULA_ID { get; set; }
        public virtual int Account_ID { get; set; }
        public virtual DateTime Created { get; set; }
        public virtual bool Signed { get; set; }
        public virtual DateTime? SignedDate { get; set; }

        #endregion

        #region Constructors

        public UserAgreement()
        {
            ID = Guid.NewGuid();
            // DateTime.Now is local time. Both init overloads overwrite it, as they also overwrite
            // the new ID.
            Created = DateTime.Now;
        }

        /// <summary>
        /// The copy takes the source's ID, so it compares as the same agreement rather than as a
        /// new one.
        /// </summary>
        public UserAgreement(IUserAgreement iua) { init(iua); }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Copies all six properties one by one. A property added to the class has to be added
        /// here, in init(XElement) and in ToXml, or it is lost on copy or round trip.
        /// </summary>
        public virtual void init(IUserAgreement iua)
        {
            ID = iua.ID;
            EULA_ID = iua.EULA_ID;
            Account_ID = iua.Account_ID;
            Created = iua.Created;
            Signed = iua.Signed;
            SignedDate = iua.SignedDate;
        }

        /// <summary>
        /// Apart from signeddate, each attribute is read by the name ToXml gives it. Callers build
        /// an empty object with the parameterless constructor first, and this call then replaces
        /// that object's fresh ID and time.
        /// </summary>
        public virtual void init(XElement xml)
        {
            ID = xml.getAttrValue<Guid>("id");
            EULA_ID = xml.getAttrValue<Guid>("eula_id");
            Account_ID = xml.getAttrValue<int>("account_id");
            Created = xml.getAttrValue<DateTime>("created");
            Signed = xml.getAttrValue<bool>("signed");
            SignedDate = xml.getAttrValue<DateTime?>("signeddate", null);
        }

        public virtual XElement ToXml()
        {
            // The signing date is written only when set, and reads back as null when absent.
            var x = new XElement("UserAgreement",
                new XAttribute("id", ID),
                new XAttribute("eula_id", EULA_ID),
                new XAttribute("account_id", Account_ID),
                new XAttribute("created", Created),
                new XAttribute("signed", Signed));
            if (SignedDate.HasValue)
                x.Add(new XAttribute("signeddate", SignedDate.Value));
            return x;
        }

        #endregion

    }
}
