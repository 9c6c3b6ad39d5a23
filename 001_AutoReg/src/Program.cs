/*
 * Registers the first command-line argument for product 204, showing any failure in a message box.
 */
using System.Windows.Forms;

using SyreRen;

namespace AutoReg
{
	class Program
	{
		static void Main(string[] args)
		{
			int Product = 204;
			LicenseClientNet LicenseNet = new LicenseClientNet();

			// A nonzero return counts as failure, and its text comes from GetErrorMessage.
			if (LicenseNet.Register(Product, args[0], "8.1.4.14") != 0)
			{
				MessageBox.Show(LicenseNet.GetErrorMessage());
			}
		}
	}
}
