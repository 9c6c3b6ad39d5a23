/*
 * Licence document with an ID, a name, raw content bytes, a creation time, a EULA version and an
 * HTML or PDF format.
 */
using System;

namespace dradario.licensing
{
    public interface ILicenseDocument: IXmlObj
    {
        Guid ID { get; set; }
        String Name { get; set; }
        Byte[] Data { get; set; }
        DateTime Created { get; set; }
        float EULA_Version { get; set; }
        DocumentType LicenseDocumentType { get; set; }

        void init(ILicenseDocument ila);
    }
}
