/*
 * Billing contact for a payment: name, two address lines, city, state, country, zip code, an
 * integer customer ID and the customer's IP as text.
 */
using System;

namespace dradario.licensing
{
    public interface IbillingInfo: IXmlObj
    {
        String firstName{ get; set; }
        String lastName{ get; set; }
        String address1{ get; set; }
        String address2{get; set; }
        String City{ get; set; }
        String State{ get; set; }
        String Country{ get; set; }
	    String ZipCode{ get; set; }

        Int32 CustId{ get; set; }

        String CustomerIp{ get; set; }

        void init(IbillingInfo bi);
    }
}
