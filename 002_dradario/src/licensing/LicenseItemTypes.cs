/*
 * Byte codes for the kinds of payment line item.
 */
namespace dradario.licensing
{
    public enum LicenseItemTypes: byte
    {
        NONE = 0,
	    User_LIC = 10,
	    Activation_LIC = 30,
        DISCOUNT = 40,
        Custom = 200
    }
}
