/*
 * Represents a message of the day with an id, text, creation time and optional expiry. It converts
 * the text to HTML line breaks, copies from another IMOTD, and maps to and from a MOTD XML element
 * whose content is the text.
 */
using System;
using System.Xml.Linq;

namespace dradario.licensing
{
    public class MOTD : IMOTD, IXmlObj
    {
        #region IXmlObj Members

        public int ID { get; set; }

        public string Text { get; set; }

        public DateTime Created { get; set; }

        public DateTime? Expires { get; set; }

        public string TextAsHTML()
        {
            // CRLF pairs are replaced before lone LF, so each Windows line break becomes a single
            // tag with no stray carriage return; "a\r\nb\nc" becomes "a<br />b<br />c".
            return Text.Replace("\r\n", "<br />").Replace("\n", "<br />");
        }
        #endregion
        #region Constructors

        public MOTD() { }
        public MOTD(IMOTD imotd) { init(imotd); }
        public MOTD(XElement xml) { init(xml); }

        #endregion

        /// <summary>
        /// Each read builds a new instance with empty text, id 0 and the current time.
        /// </summary>
        public static IMOTD Default
        {
            get { return new MOTD() { Text = string.Empty, Created = DateTime.Now }; }

        }

        #region IXmlObj implementation

        public virtual void init(IMOTD imotd)
        {
            ID = imotd.ID;
            Text = imotd.Text;
            Created = imotd.Created;
            Expires = imotd.Expires;

        }


        public virtual void init(XElement xml)
        {
            ID = xml.getAttrValue<int>("id");
            Created = xml.getAttrValue<DateTime>("created");
            Expires = xml.getAttrValue<DateTime?>("expires", null);
            Text = xml.Value;
        }

        public virtual XElement ToXml()
        {
            var x = new XElement("MOTD", 
                new XAttribute("id", ID), 
                new XAttribute("created", Created), 
                Text);
            if (Expires.HasValue)
                x.Add(new XAttribute("expires", Expires.Value));
            return x;
        }

        #endregion


    }
}
