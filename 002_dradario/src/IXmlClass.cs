using System;

namespace dradario
{
    /// <summary>
    /// interface for saving and loading type names
    /// </summary>
    public interface IXmlClass: IXmlObj
    {
        /// <summary>
        /// Type name saved with the XML so the right class can be made on load.
        /// </summary>
        String TypeName {
            get;
        }
    }
}
