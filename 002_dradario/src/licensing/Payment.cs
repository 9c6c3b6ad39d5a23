/*
 * Models a payment with its invoice number, amount, status, line items, billing data and licence
 * settings. It is serialised as a Payment element whose nested details element holds the settings,
 * line items and billing. The parameterless constructor runs init() to assign a new ID and empty
 * defaults, and the other constructors chain to it before overwriting fields. parseDetails is
 * called by init(XElement) and is public; it also accepts a bare details or licensesettings
 * element.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace dradario.licensing
{
    public class Payment : IPayment, IXmlObj
    {

        #region IXmlObj Members

        public Guid ID
        { get; set; }


        public virtual Guid MasterLic_ID
        { get; set; }

        public virtual int Account_ID
        { get; set; }
        

        public virtual decimal Amount
        { get; set; }
        

        public virtual DateTime Created
        { get; set; }
        

        public virtual long InvoiceNo
        { get; set; }

        /// <summary>
        /// Prefixes the number with FLEX: invoice 1234 gives "FLEX1234", and the default 0 gives
        /// "FLEX0".
        /// </summary>
        public string InvoiceNo_Text { get { return string.Format("FLEX{0}", InvoiceNo); } }
        

        public virtual IPaymentLineItem[] LineItems
        {get { return _LineItems; } set { _LineItems = value; }}

        public void addItem(IPaymentLineItem pli)
        {
            LineItems = LineItems.Append(pli);
        }

        /// <summary>
        /// Starts as an empty array so that LineItems.Length can be read before any item is added.
        /// </summary>
        private IPaymentLineItem[] _LineItems = new IPaymentLineItem[0];


        public virtual IbillingInfo billing { get; set; }

        public virtual string ConfCode
        { get; set; }
        

        public virtual UInt64 TransactionID
        { get; set; }

        
        public virtual PaymentStatus Status { get; set; }
        

        public virtual DateTime? ProcessedDate 
        {get; set;}

        public virtual XElement LicenseSettings
        {get; set;}

        /// <summary>
        /// Line items and billing are added only when present, and LicenseSettings whenever it is
        /// non-null. XContainer.Add copies an element that already has a parent, such as settings
        /// taken from a parsed document, instead of moving it.
        /// </summary>
        public virtual XElement LicenseSettingsToXml()
        {
            XElement xml = new XElement("details");
            if (LicenseSettings != null)
                xml.Add(LicenseSettings);
            if(LineItems.Length > 0)
                xml.Add(LineItems.XmlObjarrayToXml("lineitems"));
            if (billing != null)
                xml.Add(billing.ToXml());
            return xml;
        }
        #endregion



        #region Constructors

        public Payment()
        {
            init();
        }

        public Payment(IPayment ipay)
            : this()
        {
            init(ipay);
        }

        public Payment(int accid)
            : this()
        {
            Account_ID = accid;

        }

        public Payment(int accid, Guid masterlic_id)
            : this()
        {
            Account_ID = accid;
            MasterLic_ID = masterlic_id;
        }

        #endregion

        #region Protected Methods

        protected virtual void init()
        {
            ID = Guid.NewGuid();
            InvoiceNo = 0;
            Created = DateTime.Now;
            ConfCode = string.Empty;
            TransactionID = 0;
            LicenseSettings = new XElement("details");
        }

        /// <summary>
        /// Returns how many more children the Activation_LIC line items pay for beyond current,
        /// never negative. Items of 5 and 3 give 2 when current is 6, and 0 when current is 10.
        /// </summary>
        protected int newChildCount(int current)
        {
            int further = 0;
            int itemcount = LineItems.Where(l => l.ItemType == LicenseItemTypes.Activation_LIC).Sum(l => l.ItemCount);
            itemcount -= current;
            further += itemcount > 0 ? itemcount : 0;
            return further;
        }

        #endregion

        #region Public Methods

        public virtual void init(IPayment ipay)
        {
            ID = ipay.ID;
            Account_ID = ipay.Account_ID;
            Amount = ipay.Amount;
            Created = ipay.Created;
            InvoiceNo = ipay.InvoiceNo;
            Status = ipay.Status;
            ConfCode = ipay.ConfCode;
            TransactionID = ipay.TransactionID;
            ProcessedDate = ipay.ProcessedDate;
            LicenseSettings = null; 
            LicenseSettings = ipay.LicenseSettings;
            MasterLic_ID = ipay.MasterLic_ID;
            // The line item array is shared with the source, not copied.
            LineItems = ipay.LineItems;
            billing = ipay.billing;
        }

        public virtual void init(XElement xml)
        {
            ID = xml.getAttrValue<Guid>("id");
            MasterLic_ID = xml.getAttrValue<Guid>("mlid");
            Account_ID = xml.getAttrValue<int>("accid");
            Amount = xml.getAttrValue<decimal>("amount");
            Created = xml.getAttrValue<DateTime>("created");
            InvoiceNo = xml.getAttrValue<Int64>("invoice");
            // confcode, tranid and processDate have fallbacks; ToXml writes processDate only when
            // it has a value.
            ConfCode = xml.getAttrValue<string>("confcode", string.Empty);
            TransactionID = xml.getAttrValue<UInt64>("tranid", 0);

            Status = xml.getAttrValue<PaymentStatus>("status");
            ProcessedDate = xml.getAttrValue<DateTime?>("processDate", null);

            // The Payment element itself is passed, so parseDetails takes its Payment branch.
            parseDetails(xml);
        }

        public virtual XElement ToXml()
        {
            XElement xml = new XElement
                ("Payment",
                new XAttribute("id", this.ID),
                new XAttribute("mlid", MasterLic_ID),
                new XAttribute("accid", this.Account_ID),
                new XAttribute("amount", this.Amount),
                new XAttribute("created", this.Created),
                new XAttribute("invoice", InvoiceNo),
                new XAttribute("confcode", ConfCode),
                new XAttribute("tranid", TransactionID),
                new XAttribute("status", Status));
         
            // Left out when null so that init(XElement) reads it back as null.
            if (ProcessedDate.HasValue)
                xml.Add(new XAttribute("processDate", ProcessedDate));

            xml.Add(LicenseSettingsToXml());
            return xml;
        }


        /// <summary>
        /// Accepts the details element itself, a Payment element, or a bare licensesettings
        /// element. Under Payment it prefers a details child. Otherwise it takes a licensesettings
        /// or masterlic child directly as the settings, and in that case line items and billing are
        /// not read. An element with any other name changes nothing.
        /// </summary>
        public virtual void parseDetails(XElement xml)
        {
            XElement details = null;
            if (xml.Name.LocalName == "details")
            {
                details = xml;
            }
            else if (xml.Name.LocalName == "Payment")
            {
                if (xml.Elements("details").Any())
                {
                    details = xml.Element("details");
                }
                else if (xml.Elements("licensesettings").Any())
                {
                        LicenseSettings = xml.Element("licensesettings");
                }
                else if (xml.Elements("masterlic").Any())
                {
                    LicenseSettings = xml.Element("masterlic"); 
                }
            }
            else if (xml.Name.LocalName == "licensesettings")
            {
                LicenseSettings = xml;
            }
            

            if (details != null)
            {
                // licensesettings wins over masterlic; with neither, LicenseSettings keeps its
                // current value.
                if (details.Elements("licensesettings").Any())
                {
                        LicenseSettings = details.Element("licensesettings");
                }
                else if (details.Elements("masterlic").Any())
                {
                    LicenseSettings = details.Element("masterlic");
                }

                // Line items are replaced only when a lineitems child exists; otherwise the
                // existing array stays.
                if (details.Elements("lineitems").Any())
                    LineItems = details.Element("lineitems").XmlToArray<PaymentLineItem>();

                // billingInfo receives the whole details element, and either a billing or a
                // billing-encr child triggers it.
                if (details.Elements("billing-encr").Any() || details.Elements("billing").Any())
                    billing = new billingInfo(details);
             }
        }

        #endregion


      

    }
}
