/*
 * Holds a customer's billing name, address, customer id and IP, and converts them to and from XML.
 * Construction first sets every string field to empty, so none starts null. ToXml also replaces
 * nulls with empty strings before it builds attributes. Output is a billing-encr element whose
 * text is the Triple DES encrypted form of a plain billing element. init(XElement) accepts either
 * that form or the plain billing element, passed directly or as a child.
 */
namespace dradario.licensing {
    using System;
    using System.Linq;
    using System.Xml.Linq;

    public class billingInfo : IbillingInfo, IXmlObj {
        public billingInfo() {
            // This runs before the copy and XML constructors' own init calls, so XML with no
            // billing element leaves the fields empty rather than null.
            this.init();
        }

        public billingInfo(IbillingInfo ibi) : this() {
            this.init(ibi);
        }

        public billingInfo(XElement xml) : this() {
            this.init(xml);
        }

        #region IbillingInfo Members

        public virtual string firstName { get; set; }

        public virtual string lastName { get; set; }

        public virtual string address1 { get; set; }

        public virtual string address2 { get; set; }

        public virtual string City { get; set; }

        public virtual string State { get; set; }

        public virtual string Country { get; set; }

        public virtual string ZipCode { get; set; }

        public virtual int CustId { get; set; }

        public virtual string CustomerIp { get; set; }

        /// <summary>
        /// XAttribute construction throws on a null value, which is why ToXml calls this first.
        /// CustId is an int and needs no check.
        /// </summary>
        public virtual void checkNulls() {
            //replace nulls or undefines with blank strings to prevent exceptions
            if (firstName == null) {
                this.firstName = string.Empty;
            }

            if (lastName == null) {
                this.lastName = string.Empty;
            }

            if (address1 == null) {
                this.address1 = string.Empty;
            }

            if (address2 == null) {
                this.address2 = string.Empty;
            }

            if (City == null) {
                this.City = string.Empty;
            }

            if (State == null) {
                this.State = string.Empty;
            }

            if (Country == null) {
                this.Country = string.Empty;
            }

            if (ZipCode == null) {
                this.ZipCode = string.Empty;
            }

            if (CustomerIp == null) {
                this.CustomerIp = string.Empty;
            }
        }

        #endregion IbillingInfo Members

        #region IInitObject Members

        public virtual void init() {
            firstName = string.Empty;
            lastName = string.Empty;
            address1 = string.Empty;
            address2 = string.Empty;
            City = string.Empty;
            State = string.Empty;
            Country = string.Empty;
            ZipCode = string.Empty;
            CustId = 0;
            CustomerIp = string.Empty;
        }

        public virtual void init(IbillingInfo bi) {
            // Values are copied as they are, so a null in bi stays null here until checkNulls or
            // ToXml replaces it.
            firstName = bi.firstName;
            lastName = bi.lastName;
            address1 = bi.address1;
            address2 = bi.address2;
            City = bi.City;
            State = bi.State;
            Country = bi.Country;
            ZipCode = bi.ZipCode;
            CustId = bi.CustId;
            CustomerIp = bi.CustomerIp;
        }

        #endregion IInitObject Members

        #region IXmlObj Members

        /// <summary>
        /// The checks run in order and later matches win: a plain billing child, then the element
        /// itself named billing, then an encrypted billing-encr child or element, which overrides
        /// any plain form found. Example: an element with both billing and billing-encr children
        /// ends up using the decrypted one. If nothing matches, the current field values stay
        /// unchanged.
        /// </summary>
        public void init(XElement xml) {
            //given entire document, or inner contained element - either one could
            //this is to reduce the direct references to this object.
            XElement billing = null;

            //check for non-encrypted form (i.e. debugging)
            if (xml.Elements("billing").Any()) {
                billing = xml.Element("billing");
            }

            //go ahead and aceppt the non-encrypted wrapper element
            if (xml.Name.LocalName.Equals("billing")) {
                billing = xml;
            }

            //check for encrypted wrapper element
            if (xml.Elements("billing-encr").Any()) {
                // Rebinding xml lets the next check treat this child exactly like a billing-encr
                // element passed in directly.
                xml = xml.Element("billing-encr");
            }

            //check for an encrypted attribute
            if (xml.Name.LocalName.Equals("billing-encr")) {
                //parses the decrypted xml as a xelement instance
                billing = XElement.Parse(Encryption.TriDES_Decrypt(xml.Value));
            }

            //save the result if rendered (i.e. not null billing value);
            if (billing != null) {
                // Each read passes a fallback value, an empty string here and zero for CustId
                // below.
                this.firstName = billing.getAttrValue<string>("firstName", string.Empty);
                this.lastName = billing.getAttrValue<string>("lastName", string.Empty);
                this.address1 = billing.getAttrValue<string>("address1", string.Empty);
                this.address2 = billing.getAttrValue<string>("address2", string.Empty);
                this.City = billing.getAttrValue<string>("City", string.Empty);
                this.State = billing.getAttrValue<string>("State", string.Empty);
                this.Country = billing.getAttrValue<string>("Country", string.Empty);
                this.ZipCode = billing.getAttrValue<string>("ZipCode", string.Empty);
                this.CustId = billing.getAttrValue<int>("CustId", 0);
                CustomerIp = billing.getAttrValue<string>("CustomerIp", string.Empty);
            }
        }

        public XElement ToXml() {
            // This must run before the XAttribute constructors below, which reject null values.
            checkNulls();

            //create the inner encrypted element
            var strBilling = Encryption.TriDES_Encrypt((new XElement("billing",
                             new XAttribute("firstName", this.firstName),
                             new XAttribute("lastName", lastName),
                             new XAttribute("address1", address1),
                             new XAttribute("address2", address2),
                             new XAttribute("City", City),
                             new XAttribute("State", State),
                             new XAttribute("Country", Country),
                             new XAttribute("ZipCode", ZipCode),
                             new XAttribute("CustId", CustId),
                             new XAttribute("CustomerIp", CustomerIp)).ToString()));

            //surround with an indicator element
            var enc = new XElement("billing-encr", strBilling);

            // Only the encrypted wrapper is returned, and the plain billing element exists only as
            // the encrypted string inside it.
            return enc;
        }

        #endregion IXmlObj Members
    }
}
