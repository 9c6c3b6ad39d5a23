namespace dradario.licensing {
    using System.Linq;

    /// <summary>
    /// This class defines an account hierarchy including
    /// a parent account and the commisoned child account
    /// </summary>
    public class AccountLinks {
        #region private variables

        private int _childid = 0;
        private int _parentid = 0;
        /// <summary>
        /// Every link starts ACTIVE, including those made with the parent/child constructor, which
        /// takes no status.
        /// </summary>
        private AccountLinkStatus _linkstatus = AccountLinkStatus.ACTIVE;

        #endregion private variables

        #region constructors

        public AccountLinks() {
        }

        public AccountLinks(AccountLinks obj) {
            // init is virtual, so a derived override runs here before the derived constructor
            // body.
            init(obj);
        }

        public AccountLinks(int parentid, int childid) {
            this.parentID = parentid;
            this.childID = childid;
        }

        #endregion constructors

        #region public properties

        /// <summary>
        /// The parent account uniqueID
        /// </summary>
        public int parentID {
            get {
                return _parentid;
            }
            set {
                _parentid = value;
            }
        }

        /// <summary>
        /// The child account uniqueID
        /// </summary>
        public int childID {
            get {
                return _childid;
            }
            set {
                _childid = value;
            }
        }

        /// <summary>
        /// The status of the link
        /// </summary>
        public AccountLinkStatus Status {
            get {
                return _linkstatus;
            }
            set {
                _linkstatus = value;
            }
        }

        #endregion public properties

        #region IInitObject Members

        /// <summary>
        /// Initializes this class from an existing AccountLinks object
        /// </summary>
        /// <param name="obj">An AccountLinks object to init from</param>
        protected virtual void init(AccountLinks obj) {
            this.parentID = obj.parentID;
            this.childID = obj.childID;
            // Status is copied as well, so a copied link keeps the source's state instead of
            // ACTIVE.
            this.Status = obj.Status;
        }

        #endregion IInitObject Members
    }
}
