/*
 * Builds payment line items for the licensing web service, either by wrapping an existing line
 * item or by filling in defaults for a license item type. getDefaults sets count, years, product
 * name and price by type. Convert copies the fields into a plain PaymentLineItem, which
 * getDefaultItem returns.
 */
using System;
using System.Text;
using dradario.licensing.client.WebLicensingService;

namespace dradario.licensing
{
    public class paylineModel : PaymentLineItem
    {
        public paylineModel()
        {
            init();
        }
        /// <summary>
        /// Chaining to this() runs the parameterless init() before init(pli).
        /// </summary>
        public paylineModel(IPaymentLineItem pli)
            : this()
        {
            init(pli);
        }

        public string str_ItemType
        {
            get { return ItemType.ToString(); }
        }
        /// <summary>
        /// Copies into a base PaymentLineItem, replacing a null Product or Description with an
        /// empty string.
        /// </summary>
        public PaymentLineItem Convert()
        {
            PaymentLineItem item = new PaymentLineItem();
            item.UnitPrice = this.UnitPrice;
            item.ItemCount = this.ItemCount;
            item.Product = this.Product;
            if (item.Product == null)
                item.Product = string.Empty;
            item.Description = this.Description;
            if (item.Description == null)
                item.Description = string.Empty;
            item.Years = this.Years;
            item.ItemType = this.ItemType;
            return item;
        }
        public static PaymentLineItem getDefaultItem(LicenseItemTypes ltype)
        {
            return getDefaults(ltype).Convert();
        }

        public static paylineModel getDefaults(LicenseItemTypes ltype)
        {
            paylineModel item = new paylineModel();
            item.ItemType = ltype;
            item.ItemCount = 1;
            item.Years = 1;
            item.Product = ltype.ToString();
            item.UnitPrice = decimal.Zero;
            // Example: Activation_LIC yields Product "Activation_LIC", ItemCount 3, Years 1 and
            // UnitPrice 42.
            switch (ltype)
            {
                case LicenseItemTypes.User_LIC:
                    item.Description = "User License";
                    item.UnitPrice = 125;
                    break;
                case LicenseItemTypes.Activation_LIC:
                    item.Description = "Computer Activations";
                    item.ItemCount = 3;
                    item.UnitPrice = 42;
                    break;
                // Discount and custom lines start with zero count, zero years and zero price, and
                // no description is set here.
                case LicenseItemTypes.DISCOUNT:
                case LicenseItemTypes.Custom:
                    item.ItemCount = 0;
                    item.Years = 0;
                    break;
                // NONE and any other type keep count 1, years 1 and zero price.
                case LicenseItemTypes.NONE:
                default:
                    break;
            }
            return item;
        }
    }
}
