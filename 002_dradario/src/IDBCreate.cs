using System.Linq;
using System.Xml.Linq;

namespace dradario
{
    /// <summary>
    /// interface for object creation from a different interface (e.g. import to package)
    /// </summary>
	public interface IDBCreate : IBaseDBobj
	{
		/// <summary>
		/// xml used to create object
		/// </summary>
		XElement CreateDetails
		{
			get; set;
		}
	}
}
