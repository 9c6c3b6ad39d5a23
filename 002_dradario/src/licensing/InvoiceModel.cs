/*
 * Wraps a payment for invoice display. The base Payment copies the payment's fields, and the
 * two-argument constructor also stores a licence account whose description, department and
 * institution are exposed as Name, Dept and Institution.
 */
using System;
using System.Collections.Generic;

namespace dradario.licensing
{
    public class InvoiceModel : Payment
    {

        public InvoiceModel(IPayment ipay)
            : base(ipay)
        {

        }

        public InvoiceModel(IPayment ipay, dradario.accounts.ILicAccount licacc) : base(ipay)
        {
            laccount = licacc;
        }

        /// <summary>
        /// Wraps each payment in enumeration order using the one-argument constructor, so the
        /// returned models carry no account.
        /// </summary>
        public static List<InvoiceModel> Convert(IEnumerable<IPayment> payCollection)
        {
            List<InvoiceModel> final = new List<InvoiceModel>();
            foreach (var p in payCollection)
            {
                final.Add(new InvoiceModel(p));
            }
            return final;
        }

        public List<paylineModel> getLineItemModels()
        {
            List<paylineModel> lpm = new List<paylineModel>();
            // Builds one paylineModel per line item and keeps the order of the LineItems array.
            LineItems.ForEach(l => lpm.Add(new paylineModel(l)));
            return lpm;
        }


        private dradario.accounts.ILicAccount laccount { get; set; }

        public string Name { get { return laccount.description; } }
        public string Dept { get { return laccount.department; } }
        public string Institution { get { return laccount.institution; } }

    }
}
