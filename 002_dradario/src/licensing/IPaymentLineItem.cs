/*
 * One payment line: item type, unit price, count, product, description and years, with lineTotal
 * giving the line's amount.
 */
using System;

namespace dradario.licensing
{
    public interface IPaymentLineItem: IXmlObj
    {
        LicenseItemTypes ItemType { get; set; }
        decimal UnitPrice { get; set; }
        Int16 ItemCount { get; set; }

        String Product { get; set; }
        String Description { get; set; }
        Int16 Years { get; set; }
        decimal lineTotal();
        void init(IPaymentLineItem pli);
    }
}
