namespace dradario.licensing {
    using System;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// A license issued under a master license. Dirty tracks unsaved changes through a
    /// property-changed event.
    /// </summary>
    public class ChildLicense : IXmlObj {
        /// <summary>
        /// Each new instance gets a fresh Guid until ID is assigned or loaded.
        /// </summary>
        private Guid _id = Guid.NewGuid();
        private bool _isnew;

        /// <summary>
        /// The ID of the master license
        /// </summary>
        private Guid _masterid;

        /// <summary>
        /// The originating valid date of the license
        /// </summary>
        private DateTime _dtvalid;

        /// <summary>
        /// The current state of the license from file
        /// (as of last Save)
        /// </summary>
        private LicenseState _mstate = LicenseState.none;

        /// <summary>
        /// The user assigned machine name for this license
        /// </summary>
        private string _machinename;

        private string _licenseType;

        /// <summary>
        /// This license has been registered with a machine ID
        /// </summary>
        private bool _registered;

        #region accessors

        /// <summary>
        /// Indicates the licnese has been updated since last save
        /// </summary>
        public bool Dirty {
            // Only ID, Master_ID, MachineName and Registered raise the change event. The other
            // properties can change without setting Dirty.
            get {
                return _isnew;
            }
            protected set {
                _isnew = value;
            }
        }

        /// <summary>
        /// The unique, global ID of this license
        /// </summary>
        public virtual Guid ID {
            get {
                return _id;
            }
            set {
                if (value != _id) {
                    _id = value;
                    // The event fires only on an actual change, so reassigning the same value
                    // leaves Dirty as it was.
                    OnPropertyChangedEvent();
                }
            }
        }

        /// <summary>
        /// The globaly unique ID of the master license assigning
        /// this license.
        /// </summary>
        public virtual Guid Master_ID {
            get {
                return _masterid;
            }
            set {
                if (value != _masterid) {
                    _masterid = value;
                    OnPropertyChangedEvent();
                }
            }
        }

        /// <summary>
        /// The original date string from the master license.
        /// </summary>
        public virtual DateTime MasterValidUntil {
            get {
                return _dtvalid;
            }
            set {
                _dtvalid = value;
            }
        }

        /// <summary>
        /// The state of the license: ACTIVE or INACTIVE at the time of the
        /// last save.
        /// </summary>
        public virtual LicenseState MasterState {
            get {
                return _mstate;
            }
            set {
                _mstate = value;
            }
        }

        /// <summary>
        /// The user assigned machine name of this license
        /// </summary>
        public virtual string MachineName {
            get {
                return _machinename;
            }
            set {
                if (value != _machinename) {
                    _machinename = value;
                    OnPropertyChangedEvent();
                }
            }
        }

        public virtual string LicenseType {
            get {
                return _licenseType;
            }
            set {
                if (value != _licenseType) {
                    _licenseType = value;
                }
            }
        }

        /// <summary>
        /// True if the license has been activated
        /// </summary>
        public virtual bool Registered {
            get {
                return _registered;
            }
            set {
                if (value != _registered) {
                    _registered = value;
                    OnPropertyChangedEvent();
                }
            }
        }

        public virtual DateTime RegisteredDate {
            get;
            set;
        }

        public virtual DateTime created {
            get;
            set;
        }

        #endregion accessors

        #region contructors

        /// <summary>
        /// Starts with an empty handler, so the event is never null.
        /// </summary>
        protected event EventHandler<EventArgs> propertyChanged = (s, e) => { };

        public ChildLicense() {
            this.created = DateTime.Now;
            // All other constructors chain here, so Dirty tracking is wired for every instance.
            this.propertyChanged += ChildLicense_propertyChanged;
        }

        public ChildLicense(Guid MasterID) : this() {
            this.Master_ID = MasterID;
        }

        public ChildLicense(Guid MasterID, Guid ID) : this(MasterID) {
            this.ID = ID;
            // Assigning ID and Master_ID above marks the object dirty, so this clears it and a
            // license built from known ids starts clean.
            Dirty = false;
        }

        public ChildLicense(Guid MasterID, XElement xml) : this() {
            init(xml, MasterID);
        }

        public ChildLicense(XElement xml) : this() {
            init(xml);
        }

        public ChildLicense(ChildLicense c) : this() {
            init(c);
        }

        #endregion contructors

        private void ChildLicense_propertyChanged(object sender, EventArgs e) {
            this.Dirty = true;
        }

        protected virtual void OnPropertyChangedEvent() {
            var ch = this.propertyChanged;
            if (ch != null) {
                ch(this, new EventArgs());
            }
        }

        #region IInitObject Members

        public virtual void init(ChildLicense c) {
            this.ID = c.ID;
            this.Master_ID = c.Master_ID;
            this.MasterValidUntil = c.MasterValidUntil;
            this.MasterState = c.MasterState;
            this.MachineName = c.MachineName;
            this.LicenseType = c.LicenseType;
            this.Registered = c.Registered;
            this.RegisteredDate = c.RegisteredDate;
            this.created = c.created;
            // Dirty is copied last, after the setters above may have set it, so the copy reports
            // the source's state.
            this.Dirty = c.Dirty;
        }

        #endregion IInitObject Members

        #region IXmlObj Members

        public virtual void init(XElement xml) {
            this.ID = xml.getAttrValue<Guid>("id");
            this.Master_ID = xml.getAttrValue<Guid>("masterid");
            this.MasterValidUntil = xml.getAttrValue<DateTime>("mvalid");
            this.MasterState = xml.getAttrValue<LicenseState>("mstate");
            this.MachineName = xml.getAttrValue<string>("name");
            this.LicenseType = xml.getAttrValue<string>("licenseType");
            this.Registered = xml.getAttrValue<bool>("reg");
            this.RegisteredDate = xml.getAttrValue<DateTime>("regdate");
            this.created = xml.getAttrValue<DateTime>("created");
            // Loading raises change events, so Dirty is cleared last to mark freshly loaded data
            // as saved.
            this.Dirty = false;
        }

        public virtual void init(XElement xml, Guid MasterID) {
            init(xml);
            // The MasterID argument overrides any masterid attribute in the XML.
            this.Master_ID = MasterID;
            this.Dirty = false;
        }

        public virtual XElement ToXml() {
            return ToXml(true);
        }

        public virtual XElement ToXml(bool wmaster) {
            // XAttribute writes DateTime values in round-trip form, keeping their kind.
            XElement export = new XElement("childlic", new XAttribute("id", this.ID),
                                                    new XAttribute("reg", this.Registered),
                                                    new XAttribute("created", created));

            // Blank names and license types are omitted rather than written empty.
            if (!String.IsNullOrWhiteSpace(MachineName)) {
                export.Add(new XAttribute("name", this.MachineName));
            }

            if (!String.IsNullOrWhiteSpace(LicenseType)) {
                export.Add(new XAttribute("licenseType", this.LicenseType));
            }

            //if there's a valid registration date, add an attribute
            if (RegisteredDate > DateTime.MinValue) {
                export.Add(new XAttribute("regdate", this.RegisteredDate));
            }

            //master license has been declared
            if (wmaster) {
                // Without wmaster the master fields are omitted; init(xml, MasterID) can supply
                // the id on load.
                export.Add(new XAttribute("masterid", this.Master_ID));
                export.Add(new XAttribute("mvalid", this.MasterValidUntil));
                export.Add(new XAttribute("mstate", this.MasterState));
            }

            return export;
        }

        #endregion IXmlObj Members

        public static XElement rootElement() {
            // Same element name that ToXml writes.
            return new XElement("childlic");
        }
    }
}
