/*
 * Objects that load their state from an XElement and serialize back to one.
 */
using System.Xml.Linq;

namespace dradario
{
    public interface IXmlObj
    {
        void init(XElement xml);

        XElement ToXml();
    }
}
