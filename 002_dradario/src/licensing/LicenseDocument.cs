/*
 * Carries a licence document: its name, content bytes, creation time, EULA version and document
 * type. It can be copied from another ILicenseDocument, and is read and written as an EULA XML
 * element whose bytes are stored as hex text.
 */
using System;
using System.Xml.Linq;

namespace dradario.licensing
{
    public class LicenseDocument : ILicenseDocument, IXmlObj
    {

        #region Interface Impl

        public virtual Guid ID { get; set; }
        public virtual string Name { get; set; }
        public virtual byte[] Data { get; set; }
        public virtual DateTime Created { get; set; }
        public virtual float EULA_Version { get; set; }
        public virtual DocumentType LicenseDocumentType { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// A new document gets a fresh random Guid and the current local time; the other fields
        /// keep their defaults until set.
        /// </summary>
        public LicenseDocument()
        {
            ID = Guid.NewGuid();
            Created = DateTime.Now;
        }

        public LicenseDocument(ILicenseDocument ila) { init(ila); }

        #endregion

        #region Interface Methods

        public virtual void init(ILicenseDocument ila)
        {
            ID = ila.ID;
            Name = ila.Name;
            // Arrays are reference types, so this document and the source share the same byte
            // array afterwards.
            Data = ila.Data;
            Created = ila.Created;
            EULA_Version = ila.EULA_Version;
            LicenseDocumentType = ila.LicenseDocumentType;
        }

        public virtual void init(XElement xml)
        {
            ID = xml.getAttrValue<Guid>("id");
            Name = xml.getAttrValue<string>("name");
            Data = xml.getAttrValue<string>("data").HexStringToBytes();
            Created = xml.getAttrValue<DateTime>("created");
            EULA_Version = xml.getAttrValue<float>("ver");
            LicenseDocumentType = xml.getAttrValue<DocumentType>("type");
        }

        public virtual XElement ToXml()
        {
            // Every attribute is written, the type as its enum text, under the same names that
            // init(XElement) reads back.
            return new XElement("EULA",
                new XAttribute("id", ID),
                new XAttribute("name", Name),
                new XAttribute("data", Data.ToHexString()),
                new XAttribute("created", Created),
                new XAttribute("ver", EULA_Version),
                new XAttribute("type", LicenseDocumentType));

        }

        #endregion

    }
}
