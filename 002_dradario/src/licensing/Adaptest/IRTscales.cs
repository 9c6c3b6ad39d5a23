/*
 * Describes one IRT scale: an ID, a name, a description and an XML settings element whose json
 * child holds the settings text. setJSON replaces that child, and getJSON returns its value or an
 * empty string when it is absent. Equality and hashing rest on ScaleID alone, and the XML pair
 * carries the fields as attributes of an irtscale element with the settings nested.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using System.Runtime.Serialization;
using System.Data.SqlClient;
using dradario.licensing;

namespace dradario.licensing.Adaptest
{

	[DataContract]
    public class IRTscales : IXmlObj
    {
        
		private Guid _scaleid = Guid.Empty; 		
       		
		private string _scalename; 		
       		
		private string _scaledescription; 		

		/// <summary>
		/// Begins as an empty Scale_Settings element, so setJSON and getJSON work on a new object.
		/// </summary>
		private XElement _scalesettings = new XElement("Scale_Settings"); 		
        public IRTscales() { }

        public IRTscales(IRTscales obj) {
            init(obj);
        }

        #region "Properties"

		[DataMember]
		public virtual Guid ScaleID
		{
			get { return _scaleid; }
			set { _scaleid = value; }
		}

		[DataMember]
		public virtual string ScaleName
		{
			get { return _scalename; }
			set { _scalename = value; }
		}

		[DataMember]
		public virtual string ScaleDescription
		{
			get { return _scaledescription; }
			set { _scaledescription = value; }
		}

		public virtual XElement ScaleSettings
		{
			get { return _scalesettings; }
			set { _scalesettings = value; }
		}

        #endregion
        #region "Public members"
        public string getJSON() {
            if (ScaleSettings.Elements("json").Any()) {
                return ScaleSettings.Element("json").Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Doubled braces print as single ones: name Math with json {a:1} yields an opening brace,
        /// a tabbed name:"Math", line, a tabbed settings : {a:1} line, then a closing brace.
        /// </summary>
        public virtual string getRAW() {
            return string.Format("{{\r\n" +
                "\tname:\"{0}\",\r\n" +
                "\tsettings : {1}\r\n" +
                "}}", ScaleName, getJSON());
        }
        public override int GetHashCode()
        {
            return ScaleID.GetHashCode();
        }

        /// <summary>
        /// The is test accepts subclasses, so an IRTScaleUser equals a plain scale with the same
        /// ScaleID.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is IRTscales))
            {
                return false;
            }
            var ms = (IRTscales)obj;
            return ms.ScaleID == ScaleID;
        }

        public void setJSON(string json)
        {
            XElement jobj = new XElement("json");
            
            // remove existing json from settings
            if (ScaleSettings.Elements("json").Any())
            {
                // Removes every json child, so exactly one remains after the Add even when
                // duplicates existed.
                ScaleSettings.Elements("json").Remove();
            }
            jobj.Value = json;
            ScaleSettings.Add(jobj);
        }
        #endregion

        #region "protected"
        protected virtual void init(IRTscales obj) {
            ScaleID = obj.ScaleID;
            ScaleName = obj.ScaleName;
            ScaleDescription = obj.ScaleDescription;
            // Shares the source's settings element rather than copying it, so later setJSON calls
            // affect both objects.
            ScaleSettings = obj.ScaleSettings;
        }
        #endregion

        #region "IXmlObj"
        /// <summary>
        /// Reads values from attributes named Scale_ID, Scale_Name and Scale_Description through the
        /// getAttrValue extension, and the settings from the Scale_Settings child element.
        /// </summary>
        public virtual void init(XElement xml) {
            ScaleID = xml.getAttrValue<Guid>("Scale_ID");
            ScaleName = xml.getAttrValue<string>("Scale_Name");
            ScaleDescription = xml.getAttrValue<string>("Scale_Description");
            // Keeps the child element attached to the source XML; with no such child the property
            // becomes null.
            ScaleSettings = xml.Element("Scale_Settings");

        }

        public virtual XElement ToXml() {
            XElement xml = new XElement("irtscale");

            xml.Add(new XAttribute("Scale_ID", ScaleID));

            // XAttribute rejects null values, so ScaleName and ScaleDescription must be set before
            // ToXml runs.
            xml.Add(new XAttribute("Scale_Name", ScaleName));

            xml.Add(new XAttribute("Scale_Description", ScaleDescription));

            xml.Add(ScaleSettings);

            return xml;
        }
        #endregion
    }

    
}
