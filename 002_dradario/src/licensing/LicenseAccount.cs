/*
 * Holds a licence account's login name, password bytes, descriptive fields and optional master
 * licence. It checks whether enough of these are filled in, and reads and writes them as a LicAcc
 * XML element with the password stored as hex text.
 */
using System.Xml.Linq;
using dradario.accounts;

namespace dradario.licensing
{
    public class LicenseAccount : IXmlObj
    {

        public bool Valid { get; set; }

        

        public string Name { get; set; }
        public byte[] password { get; set; }

        public string description { get; set; }
        public string institution { get; set; }
        public string department { get; set; }

        public string masterLic { get; set; }

        public LicenseAccount() 
        { 
            Name = string.Empty; 
            description = string.Empty;
            institution = string.Empty;
            department = string.Empty;
        }
        /// <summary>
        /// Scores up to four points. Description and institution each count when non-blank, and
        /// always count for an existing user. Name and a non-empty password count once each. A
        /// non-blank masterLic for an existing user forces the score to 4, and department is never
        /// checked. Example: a new user with name, password and institution but a blank description
        /// scores 3 and is invalid, while the same record as an existing user scores 4.
        /// </summary>
        public bool validate(bool newUser)
        {
            Valid = false;
            int validBits = 0;
            if (!string.IsNullOrWhiteSpace(description)) { validBits++; } else if (!newUser) { validBits++; }
            if (!string.IsNullOrWhiteSpace(institution)) { validBits++; } else if (!newUser) { validBits++; }
            if (!string.IsNullOrWhiteSpace(Name)) { validBits++; }
            if (password != null && password.Length > 0) { validBits++; }
            if (!string.IsNullOrWhiteSpace(masterLic) && !newUser) { validBits = 4;  }
            if (validBits == 4) { Valid = true; }
            return Valid;
        }


        #region IMC Members

        public void init(System.Xml.Linq.XElement xml)
        {
            Name = xml.getAttrValue<string>("name");
            description = xml.getAttrValue<string>("desc");
            institution = xml.getAttrValue<string>("inst");
            department = xml.getAttrValue<string>("dept");
            masterLic = xml.getAttrValue<string>("mlic");
            var devstr = xml.getAttrValue<string>("pwd");
            // The password is replaced only when the attribute has text, so a missing pwd keeps
            // any earlier bytes.
            if (!string.IsNullOrWhiteSpace(devstr))
                password = devstr.HexStringToBytes();

        }

        public XElement ToXml()
        {
            XElement xml = new XElement("LicAcc");
            xml.Add(new XAttribute("name", Name));
            // Blank optional fields are left out of the element instead of being written as empty
            // attributes.
            if (!string.IsNullOrWhiteSpace(description)) { xml.Add(new XAttribute("desc", description)); }
            if (!string.IsNullOrWhiteSpace(institution)) { xml.Add(new XAttribute("inst", institution)); }
            if (!string.IsNullOrWhiteSpace(department)) { xml.Add(new XAttribute("dept", department)); }
            if (!string.IsNullOrWhiteSpace(masterLic)) { xml.Add(new XAttribute("mlic", masterLic)); }
            if (password != null && password.Length > 0)
                xml.Add(new XAttribute("pwd", password.ToHexString()));
            return xml;
        }

        #endregion
    }
}
