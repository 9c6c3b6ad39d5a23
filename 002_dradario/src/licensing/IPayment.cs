/*
 * Payment record linking a master licence and an integer account, with amount, creation time,
 * invoice number, line items, billing details, confirmation code, transaction ID, status and a
 * nullable processed date, plus XML licence settings.
 */
using System;
using System.Xml.Linq;

namespace dradario.licensing
{
    public interface IPayment: IXmlObj
    {
        Guid ID { get; set; }
        Guid MasterLic_ID { get; set; }
        int Account_ID { get; set; }
        decimal Amount { get; set; }
        DateTime Created { get; set; }
        long InvoiceNo { get; set; }

        IPaymentLineItem[] LineItems
        {
            get; set;
        }
        IbillingInfo billing { get; set; }
        String ConfCode { get; set; }
        UInt64 TransactionID { get; set; }
        PaymentStatus Status { get; set; }

        DateTime? ProcessedDate { get; set; }

        /// <summary>
        /// Additional overrides for account when license is activated
        /// </summary>
        XElement LicenseSettings
        {
            get; set;
        }

        void init(IPayment ipay);

    }
}
