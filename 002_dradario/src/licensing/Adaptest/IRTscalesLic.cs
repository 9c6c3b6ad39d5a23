/*
 * Stores one scale licence: a licence ID, a scale ID, a counter and an increment flag. The same
 * four values move through the copy init, the XML pair of init and ToXml on a scalelicense
 * element's attributes, and getRAW's text form, so a new field belongs in all four places.
 */
using System;
using System.Xml.Linq;

namespace dradario.licensing.Adaptest
{
    public class IRTscalesLic : IXmlObj, IIRTscalesLic
    {
        #region "variables"
        private Guid _scaleid;
        private int _scaleliccounter;

        private bool _scaleliccounterincr;
        private Guid _scalelicid = Guid.Empty;
        #endregion

        #region "constructors"
        public IRTscalesLic() { }
        public IRTscalesLic(IIRTscalesLic lic) {
            init(lic);
        }
        #endregion

        #region "properties"

        public Guid ScaleLicID
		{
			get { return _scalelicid; }
			set { _scalelicid = value; }
		}

        public Guid ScaleID
		{
			get { return _scaleid; }
			set { _scaleid = value; }
		}

        public int ScaleLicCounter
		{
			get { return _scaleliccounter; }
			set { _scaleliccounter = value; }
		}

		public bool ScaleLicCounterincr
		{
			get { return _scaleliccounterincr; }
			set { _scaleliccounterincr = value; }
		}
        #endregion

        #region "public members"
        /// <summary>
        /// Example: counter 5 with the flag set prints ScaleLic_Counter:5 and
        /// ScaleLic_Counter_incr:True, because bool formats with a capital letter here.
        /// </summary>
        public virtual string getRAW() {
            return string.Format("{{ScaleLic_ID:\"{0}\",\r\n" +
                "ScaleLic_Counter:{1},\r\n" +
                "ScaleLic_Counter_incr:{2},\r\n" +
                "Scale_ID:\"{3}\"}}", ScaleLicID, ScaleLicCounter, ScaleLicCounterincr, ScaleID);
        }

        public virtual void init(IIRTscalesLic obj)
        {
            ScaleLicID = obj.ScaleLicID;
            ScaleID = obj.ScaleID;
            ScaleLicCounter = obj.ScaleLicCounter;
            ScaleLicCounterincr = obj.ScaleLicCounterincr;

        }

        #endregion

        #region "IXmlObj"
        /// <summary>
        /// Reads, through the getAttrValue extension, the same attribute names ToXml writes, so
        /// ToXml output can be fed back in.
        /// </summary>
        public virtual void init(XElement xml)
        {
            ScaleLicID = xml.getAttrValue<Guid>("ScaleLic_ID");
            ScaleID = xml.getAttrValue<Guid>("Scale_ID");
            ScaleLicCounter = xml.getAttrValue<int>("ScaleLic_Counter");
            ScaleLicCounterincr = xml.getAttrValue<bool>("ScaleLic_Counter_incr");
        }

        public virtual XElement ToXml()
        {
            XElement xml = new XElement("scalelicense");

            xml.Add(new XAttribute("ScaleLic_ID", ScaleLicID));

            xml.Add(new XAttribute("Scale_ID", ScaleID));

            xml.Add(new XAttribute("ScaleLic_Counter", ScaleLicCounter));

            // XAttribute writes the bool as lowercase true or false, unlike the capitalized form
            // getRAW prints.
            xml.Add(new XAttribute("ScaleLic_Counter_incr", ScaleLicCounterincr));

            return xml;
        }
        #endregion
    }
}
