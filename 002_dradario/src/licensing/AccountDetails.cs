namespace dradario.licensing {
    using System;
    using System.Xml.Linq;

    /// <summary>
    /// Account-level contact details that round-trip through XML attributes named
    /// account_details_*, plus account_ID and UserAgreements_ID.
    /// </summary>
    public class AccountDetails {
        #region private variables

        private int _id;
        private int _accountid;
        private Guid _useragreementsid;
        private string _companyname;
        private string _name;
        /// <summary>
        /// dept and position start as empty strings; the other strings start as null.
        /// </summary>
        private string _dept = "";
        private string _position = "";
        private string _email;
        private string _phone;
        private AccountDetailType _type;

        #endregion private variables

        #region constructors

        public AccountDetails() {
        }

        public AccountDetails(AccountDetails obj) {
            // init is virtual, so a derived override runs here before the derived constructor
            // body.
            init(obj);
        }

        #endregion constructors

        #region public properties

        /// <summary>
        /// The details unique ID
        /// </summary>
        public int DetailID {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }

        /// <summary>
        /// The account ID associated with the account level
        /// details.
        /// </summary>
        public int accountID {
            get {
                return _accountid;
            }
            set {
                _accountid = value;
            }
        }

        /// <summary>
        /// The UUID for the user agreement detailing these options
        /// </summary>
        public Guid UserAgreementsID {
            get {
                return _useragreementsid;
            }
            set {
                _useragreementsid = value;
            }
        }

        /// <summary>
        /// The account holders company name
        /// </summary>
        public virtual string companyname {
            get {
                return _companyname;
            }
            set {
                _companyname = value;
            }
        }

        /// <summary>
        /// The name of the account or detail container
        /// </summary>
        public virtual string name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        /// <summary>
        /// The containre department label
        /// </summary>
        public virtual string dept {
            get {
                return _dept;
            }
            set {
                _dept = value;
            }
        }

        /// <summary>
        /// The position label of the container
        /// </summary>
        public virtual string position {
            get {
                return _position;
            }
            set {
                _position = value;
            }
        }

        /// <summary>
        /// The email address of the container
        /// </summary>
        public virtual string email {
            get {
                return _email;
            }
            set {
                _email = value;
            }
        }

        /// <summary>
        /// The phone number of the container
        /// </summary>
        public virtual string phone {
            get {
                return _phone;
            }
            set {
                _phone = value;
            }
        }

        /// <summary>
        /// A type label of the object
        /// </summary>
        public virtual AccountDetailType DetailType {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }

        #endregion public properties

        #region IInitObject

        /// <summary>
        /// Initializes this class from an existing details object
        /// </summary>
        /// <param name="obj">
        /// An object contining the variables to initialize this one from
        /// </param>
        protected virtual void init(AccountDetails obj) {
            // The ids are copied here, unlike update, which keeps this object's ids.
            this.DetailID = obj.DetailID;
            this.accountID = obj.accountID;
            this.UserAgreementsID = obj.UserAgreementsID;
            this.companyname = obj.companyname;
            this.name = obj.name;
            // Blank or whitespace dept and position become empty strings. Every other string is
            // copied as is, null included.
            this.dept = string.Empty;
            if (!string.IsNullOrWhiteSpace(obj.dept)) {
                this.dept = obj.dept;
            }
            this.position = string.Empty;
            if (!string.IsNullOrWhiteSpace(obj.position)) {
                this.position = obj.position;
            }
            this.email = obj.email;
            this.phone = obj.phone;
            this.DetailType = obj.DetailType;
        }

        /// <summary>
        /// Update this object with the details from another
        /// </summary>
        /// <param name="model">A detailed object to update from</param>
        public virtual void update(AccountDetails model) {
            //all details but the IDs
            this.companyname = model.companyname;
            this.name = model.name;
            // Unlike init, dept and position are copied verbatim here, so null or whitespace
            // values pass through.
            this.dept = model.dept;
            this.position = model.position;
            this.email = model.email;
            this.phone = model.phone;
            this.DetailType = model.DetailType;
        }

        #endregion IInitObject

        #region IXmlClass

        /// <summary>
        /// Initializes this class from the provided XML
        /// </summary>
        /// <param name="xml">An AccountDetails object formatted xml</param>
        public virtual void init(XElement xml) {
            // Attribute names must stay in step with those written by ToXml, or values will not
            // round-trip.
            DetailID = xml.getAttrValue<int>("account_details_ID");
            accountID = xml.getAttrValue<int>("account_ID");
            UserAgreementsID = xml.getAttrValue<Guid>("UserAgreements_ID");
            companyname = xml.getAttrValue<string>("account_details_companyname");
            name = xml.getAttrValue<string>("account_details_name");
            dept = xml.getAttrValue<string>("account_details_dept");
            position = xml.getAttrValue<string>("account_details_position");
            email = xml.getAttrValue<string>("account_details_email");
            phone = xml.getAttrValue<string>("account_details_phone");
            DetailType = xml.getAttrValue<AccountDetailType>("account_details_type");
        }

        /// <summary>
        /// Gets the AccountDetail as an XML element.
        /// </summary>
        /// <returns>A details element</returns>
        public virtual XElement ToXml() {
            var ret = new XElement("details");
            ret.Add(new XAttribute("account_details_ID", DetailID));
            ret.Add(new XAttribute("account_ID", accountID));
            ret.Add(new XAttribute("UserAgreements_ID", UserAgreementsID));
            // XAttribute rejects a null value, so null strings are written as empty attributes
            // instead.
            ret.Add(new XAttribute("account_details_companyname", string.IsNullOrEmpty(companyname) ? "" : companyname));
            ret.Add(new XAttribute("account_details_name", string.IsNullOrEmpty(name) ? "" : name));
            ret.Add(new XAttribute("account_details_dept", string.IsNullOrEmpty(dept) ? "" : dept));
            ret.Add(new XAttribute("account_details_position", string.IsNullOrEmpty(position) ? "" : position));
            ret.Add(new XAttribute("account_details_email", string.IsNullOrEmpty(email) ? "" : email));
            ret.Add(new XAttribute("account_details_phone", string.IsNullOrEmpty(phone) ? "" : phone));
            // An enum value is written by its name through ToString, so renaming an
            // AccountDetailType member changes the stored text.
            ret.Add(new XAttribute("account_details_type", this.DetailType));

            return ret;
        }

        #endregion IXmlClass
    }
}
