/*
 * Describes one invoice line: type, unit price, count, product, description and years. lineTotal
 * prices it, and it can be copied from another line item or mapped to and from an item XML element
 * that omits empty optional attributes.
 */
using System;
using System.Xml.Linq;


namespace dradario.licensing
{
    public class PaymentLineItem : IPaymentLineItem, IXmlObj
    {
        #region Constructors

        public PaymentLineItem()
        {
            init();
        }

        public PaymentLineItem(IPaymentLineItem pli)
        {
            init(pli);
        }
        #endregion

        #region Properties
        public virtual LicenseItemTypes ItemType { get; set; }
        public virtual decimal UnitPrice { get; set; }
        public virtual short ItemCount { get; set; }
        public virtual string Product { get; set; }
        public virtual string Description { get; set; }
        public virtual Int16 Years { get; set; }

        #endregion

        #region Common Methods

        /// <summary>
        /// Seat licences charge count × years × unit price, so 10 seats for 2 years at 15.00 give
        /// 300.00. DISCOUNT and Custom lines take UnitPrice as a flat amount, and NONE or any other
        /// type gives 0.
        /// </summary>
        public decimal lineTotal()
        {
            decimal lineTotal = new decimal();
            switch (ItemType)
            {
                case LicenseItemTypes.User_LIC:
                case LicenseItemTypes.Activation_LIC:
                    // The two shorts multiply as int, at most 32767 squared, which fits, before
                    // the result is converted to decimal.
                    lineTotal = ItemCount * Years * UnitPrice;
                    break;

                case LicenseItemTypes.DISCOUNT:
                case LicenseItemTypes.Custom:
                    lineTotal = UnitPrice;
                    break;

            }
            return lineTotal;
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// UnitPrice, ItemCount and Years stay 0, so a blank line totals 0.
        /// </summary>
        public virtual void init()
        {
            ItemType = LicenseItemTypes.NONE;
            Product = string.Empty;
            Description = string.Empty;
        }

        public virtual void init(IPaymentLineItem pli)
        {
            ItemType = pli.ItemType;
            UnitPrice = pli.UnitPrice;
            ItemCount = pli.ItemCount;
            Product = pli.Product;
            Description = pli.Description;
            Years = pli.Years;
        }

        public virtual void init(XElement xml)
        {

            ItemType = xml.getAttrValue<LicenseItemTypes>("itype");
            UnitPrice = xml.getAttrValue<decimal>("uprice");
            ItemCount = xml.getAttrValue<short>("icount");
            Product = xml.getAttrValue<string>("prod", string.Empty);
            Description = xml.getAttrValue<string>("desc", string.Empty);
            // These fallbacks match what ToXml leaves out, so whitespace-only text comes back as
            // empty and a zero or negative Years comes back as 0.
            Years = xml.getAttrValue<short>("yrs", 0);
        }

        public virtual XElement ToXml()
        {
            XElement xml = new XElement
                ("item",
                new XAttribute("itype", ItemType),
                new XAttribute("uprice", UnitPrice),
                new XAttribute("icount", ItemCount));
            if (!string.IsNullOrWhiteSpace(Product))
                xml.Add(new XAttribute("prod", Product));
            if (!string.IsNullOrWhiteSpace(Description))
                xml.Add(new XAttribute("desc", Description));
            if (Years > 0)
                xml.Add(new XAttribute("yrs", Years));

            return xml;
        }
        #endregion
    }


}
