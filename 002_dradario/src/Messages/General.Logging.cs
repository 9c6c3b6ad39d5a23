namespace dradario.Messages {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Contains status messages that are keyable my a originator string
    /// </summary>
    public class Message {
        //define the internal definitions
        private DateTime _ts = DateTime.Now;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Message() {
        }

        /// <summary>
        /// Constructor taking simple arguments
        /// </summary>
        /// <param name="originator">
        /// An id helping identify the message originator
        /// </param>
        public Message(byte originator) : this() {
            this.originator = originator;
        }

        public Message(byte originator, string text) : this(originator) {
            this.Text = text;
        }

        /// <summary>
        /// Constructor using the Message for init
        /// </summary>
        /// <param name="m">A message to init from</param>
        public Message(Message m) : this() {
            this.init(m);
        }

        /// <summary>
        /// Initializes the library from existing message
        /// </summary>
        /// <param name="m">A message class to init from</param>
        public virtual void init(Message m) {
            if (m == null) {
                return;
            }

            this.originator = m.originator;
            // The copy keeps the source timestamp rather than its own construction time.
            this.timestamp = m.timestamp;
            this.Text = m.Text;
        }

        #region IMessageCollection Members

        public virtual byte originator { get; set; }

        public virtual DateTime timestamp { get { return _ts; } set { _ts = value; } }

        public virtual string Text { get; set; }

        #endregion IMessageCollection Members
    }

    /// <summary>
    /// Messages are grouped by byte originator id. String names map to ids through a static table
    /// shared by every library.
    /// </summary>
    public class MessageLibrary : Dictionary<byte, List<Message>> {
        #region private variables

        /// <summary>
        /// This is static, so ids stay consistent across instances; assigning OriginatorIDs
        /// replaces the table for all of them.
        /// </summary>
        private static Dictionary<string, byte> _originators = new Dictionary<string, byte>();

        #endregion private variables

        #region public properties

        public byte getorgID(string originator) {
            //this function sets the global origenator id
            if (!OriginatorIDs.ContainsKey(originator)) {
                // Ids start at 1 and grow from the current maximum, e.g. with ids 1, 2 and 5 the
                // next is 6. This leaves 0 free to mean an unset id.
                byte maxID = 0;

                if (OriginatorIDs.Count > 0) {
                    maxID = OriginatorIDs.Values.Max();
                }

                //always increment the id by at least 1, starting from 1
                maxID++;

                //add the new originator to match
                OriginatorIDs.Add(originator, maxID);
            }

            return OriginatorIDs[originator];
        }

        /// <summary>
        /// Looking up an unknown name registers it and assigns a new id as a side effect.
        /// </summary>
        public virtual bool ContainsKey(string key) {
            //get the ID for the originator
            byte _id = this.getorgID(key);

            return base.ContainsKey(_id);
        }

        public Dictionary<string, byte> OriginatorIDs {
            get {
                return _originators;
            }
            set {
                _originators = value;
            }
        }

        #endregion public properties

        #region overrides

        public List<Message> this[string key] {
            get {
                var _id = getorgID(key);
                // Throws KeyNotFoundException when the id has no messages yet, though by then the
                // name has already been registered.
                return base[_id];
            }
            set {
                var _id = getorgID(key);
                base[_id] = (value);
            }
        }

        #endregion overrides

        #region public functions

        /// <summary>
        /// Adds a message to the log collection
        /// </summary>
        /// <param name="originator">
        /// The string identifier of the creating source
        /// </param>
        /// <param name="msg">A MessageLogItem detailing all the information</param>
        public void Add(string originator, Message msg) {
            // A nonzero id on the message takes precedence over the string. The passed message
            // itself is modified when its id is 0.
            if (msg.originator == 0) //if null id for some reason, set an Id based off the string key
            {
                msg.originator = this.getorgID(originator);
            }

            this.Add(msg);
        }

        /// <summary>
        /// Adds a message to the library, checks for a null
        /// Originator value (id) and updates that
        /// </summary>
        /// <param name="msg">
        /// A message specifiying originator ID and message contents
        /// </param>
        public void Add(Message msg) {
            //search the collection of messages by originator id
            if (!base.ContainsKey(msg.originator)) {
                //key doesnt exist, add new entry
                base.Add(msg.originator, new List<Message>() { msg });
            } else { //originator id already present, add message to *that* collection

                //add and save
                base[msg.originator].Add(msg);
            }
        }

        #endregion public functions
    }
}
