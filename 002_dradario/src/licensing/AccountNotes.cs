namespace dradario.licensing {
    using System;

    /// <summary>
    /// This class implements account level notes. This is not
    /// to be confused with log-level notes attached to lots
    /// (which are better used as a message).
    /// </summary>
    public class AccountNotes {
        #region private variables

        private int _accountid;
        /// <summary>
        /// Starts as Guid.Empty and nothing here generates one, so callers must assign a noteID to
        /// tell notes apart.
        /// </summary>
        private Guid _noteid = Guid.Empty;
        /// <summary>
        /// Defaults to local construction time; per the property note, callers reset it when
        /// saving.
        /// </summary>
        private DateTime _noteedit = DateTime.Now;
        private string _notetext = string.Empty;

        #endregion private variables

        #region constructors

        public AccountNotes() {
        }

        public AccountNotes(AccountNotes obj) {
            // init is virtual, so a derived override runs here before the derived constructor
            // body.
            init(obj);
        }

        #endregion constructors

        #region public properties

        /// <summary>
        /// The unique ID of the account these notes are attached to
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
        /// A globally unique identification for this specific note
        /// </summary>
        public Guid noteID {
            get {
                return _noteid;
            }
            set {
                _noteid = value;
            }
        }

        /// <summary>
        /// The datetime of the initial creation (or modification) of
        /// this note. Please remember to reset this when saving notes.
        /// (i.e. I take care of the data entry, you enter the datetime).
        /// </summary>
        public DateTime noteedit {
            get {
                return _noteedit;
            }
            set {
                _noteedit = value;
            }
        }

        /// <summary>
        /// The content of the note.
        /// </summary>
        public string notetext {
            get {
                return _notetext;
            }
            set {
                _notetext = value;
            }
        }

        #endregion public properties

        #region IInitObject

        /// <summary>
        /// Initializes this class from an existing account notes object
        /// </summary>
        /// <param name="obj">An account notes object to init from</param>
        protected virtual void init(AccountNotes obj) {
            this.accountID = obj.accountID;
            this.noteID = obj.noteID;
            // A copy keeps the source's edit time rather than its own construction time.
            this.noteedit = obj.noteedit;
            this.notetext = obj.notetext;
        }

        #endregion IInitObject
    }
}
