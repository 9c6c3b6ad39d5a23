/*
 * Checks the licensing record types in memory only, with no licence file or server involved. That
 * is why this class is outside the "licensing" collection. Most tests build a record, write it
 * with ToXml, read it back through a constructor or init, and compare the fields. Others check
 * derived values: payment line totals and defaults, the hex form of an account password, single
 * JSON settings on scales, and scale licence counters.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using dradario.licensing;
using dradario.licensing.Adaptest;
using Xunit;

namespace Security.Tests
{
    public class RecordsTests
    {
        [Fact]
        public void MasterLicenseGroupWithChildrenRoundTripsThroughXml()
        {
            // The group is for account 42 and starts with two blank children. The named child
            // below reuses the first blank child's ID.
            var group = new MasterLicenseGroup(42) { State = LicenseState.masterPending, EULA_ver = 2.5m };
            group.AddBlankChildren(2);
            var named = new ChildLicense(Guid.NewGuid(), group.First().ID) { MachineName = "LAB-1", LicenseType = "Site" };
            group.AddRange(new[] { named });   // replaces the child with the same ID

            var copy = new MasterLicenseGroup(group.ToXml());

            Assert.Equal(group.ID, copy.ID);
            Assert.Equal(42, copy.Account_ID);
            Assert.Equal(LicenseState.masterPending, copy.State);
            Assert.Equal(2.5m, copy.EULA_ver);
            // The count stays at 2, which shows AddRange replaced that child rather than adding a
            // third.
            Assert.Equal(2, copy.Count);
            Assert.Equal("LAB-1", copy[named.ID].MachineName);
            // Every child read back carries the group's ID as its Master_ID.
            Assert.All(copy, c => Assert.Equal(group.ID, c.Master_ID));
            // Built from the group seen as IMasterLicense, the new group still ends up with both
            // children.
            Assert.Equal(2, new MasterLicenseGroup((IMasterLicense)group).Count);

            // A plain MasterLicense keeps its account ID of 7 through the XML round trip.
            var master = new MasterLicense(new MasterLicense(7).ToXml());
            Assert.Equal(7, master.Account_ID);
        }

        [Fact]
        public void ChildLicenseKeepsItsMasterAndStateInXml()
        {
            var child = new ChildLicense(Guid.NewGuid(), Guid.NewGuid())
            {
                MasterState = LicenseState.unsettled,
                MasterValidUntil = new DateTime(2031, 5, 6),
                Registered = true,
            };
            var copy = new ChildLicense(child.ToXml());
            Assert.Equal(child.ID, copy.ID);
            Assert.Equal(child.Master_ID, copy.Master_ID);
            Assert.Equal(LicenseState.unsettled, copy.MasterState);
            Assert.Equal(new DateTime(2031, 5, 6), copy.MasterValidUntil);
            Assert.True(copy.Registered);
            // A copy just read from XML is not Dirty. Setting MachineName afterwards marks it
            // Dirty.
            Assert.False(copy.Dirty);
            copy.MachineName = "LAB-2";
            Assert.True(copy.Dirty);
        }

        [Fact]
        public void DocumentsMessagesAndAgreementsRoundTripThroughXml()
        {
            // The bytes 0x0A and 0xFF must come back unchanged. 1.5 is exact as a float, so the
            // exact comparison below is sound.
            var doc = new LicenseDocument { Name = "EULA", Data = new byte[] { 0x0A, 0xFF }, EULA_Version = 1.5f };
            var docCopy = new LicenseDocument();
            docCopy.init(doc.ToXml());
            Assert.Equal(new byte[] { 0x0A, 0xFF }, docCopy.Data);
            Assert.Equal(doc.ID, docCopy.ID);
            Assert.Equal(1.5f, docCopy.EULA_Version);

            var motd = new MOTD { ID = 3, Text = "a\r\nb\nc", Created = DateTime.Now, Expires = new DateTime(2030, 1, 1) };
            var motdCopy = new MOTD(motd.ToXml());
            // "\r\n" and "\n" each become one "<br />", so three lines give two breaks and no
            // stray "\r".
            Assert.Equal("a<br />b<br />c", motdCopy.TextAsHTML());
            Assert.Equal(new DateTime(2030, 1, 1), motdCopy.Expires);
            // The default message has no Expires, and it reads back as null.
            Assert.Null(new MOTD(MOTD.Default.ToXml()).Expires);

            var signed = new UserAgreement { EULA_ID = doc.ID, Account_ID = 9, Signed = true, SignedDate = new DateTime(2026, 3, 4) };
            var unsigned = new UserAgreement { EULA_ID = doc.ID, Account_ID = 9 };
            var signedCopy = new UserAgreement();
            signedCopy.init(signed.ToXml());
            var unsignedCopy = new UserAgreement();
            unsignedCopy.init(unsigned.ToXml());
            Assert.True(signedCopy.Signed);
            Assert.Equal(new DateTime(2026, 3, 4), signedCopy.SignedDate);
            Assert.Equal(doc.ID, signedCopy.EULA_ID);
            // The unsigned agreement has no SignedDate, and it reads back as null rather than as a
            // default date.
            Assert.Null(unsignedCopy.SignedDate);

            var agreements = new UserAgreementCollection { signedCopy, unsignedCopy };
            // Assert.Same shows each collection's indexer returns the stored instance itself. The
            // agreements and documents are keyed by their Guid ID, and the messages by their int
            // ID.
            Assert.Same(unsignedCopy, agreements[unsigned.ID]);
            var documents = new LicenseDocumentCollection { docCopy };
            Assert.Same(docCopy, documents[doc.ID]);
            var messages = new MOTDCollection { motdCopy };
            Assert.Same(motdCopy, messages[3]);
            // A second message with ID 3 is refused with ArgumentException rather than replacing
            // the first.
            Assert.Throws<ArgumentException>(() => messages.Add(new MOTD { ID = 3 }));
        }

        [Fact]
        public void PaymentWithLineItemsAndPlainBillingReadsBack()
        {
            // Payment's constructor takes the account (12) and the master licence ID, as the
            // asserts on Account_ID and MasterLic_ID below confirm.
            var payment = new Payment(12, Guid.NewGuid()) { Amount = 101.5m, InvoiceNo = 42, ProcessedDate = new DateTime(2026, 2, 1) };
            payment.LicenseSettings = new XElement("licensesettings", new XAttribute("children", 3));
            payment.addItem(paylineModel.getDefaultItem(LicenseItemTypes.User_LIC));
            payment.addItem(paylineModel.getDefaultItem(LicenseItemTypes.Activation_LIC));
            var xml = payment.ToXml();
            // This relies on ToXml writing a details element. The billing element added by hand
            // has only firstName and CustId.
            xml.Element("details").Add(new XElement("billing", new XAttribute("firstName", "Ada"), new XAttribute("CustId", 5)));

            var copy = new Payment();
            copy.init(xml);

            Assert.Equal(payment.ID, copy.ID);
            Assert.Equal(12, copy.Account_ID);
            Assert.Equal(payment.MasterLic_ID, copy.MasterLic_ID);
            Assert.Equal(101.5m, copy.Amount);
            // Invoice number 42 reads back in its text form as "FLEX42".
            Assert.Equal("FLEX42", copy.InvoiceNo_Text);
            Assert.Equal(new DateTime(2026, 2, 1), copy.ProcessedDate);
            Assert.Equal("3", copy.LicenseSettings.Attribute("children").Value);
            Assert.Equal(2, copy.LineItems.Length);
            Assert.Equal(LicenseItemTypes.User_LIC, copy.LineItems[0].ItemType);
            // The second item is the default activation item, which has a count of 3.
            Assert.Equal(3, copy.LineItems[1].ItemCount);
            Assert.Equal("Ada", copy.billing.firstName);
            Assert.Equal(5, copy.billing.CustId);
            // lastName is missing from the billing element and reads as an empty string, not null.
            Assert.Equal(string.Empty, copy.billing.lastName);

            // Settings stand alone or as a master licence when there is no details element.
            var bare = new Payment();
            // With no details element, the masterlic child becomes the LicenseSettings and billing
            // stays null.
            bare.parseDetails(new XElement("Payment", new XElement("masterlic", new XAttribute("id", 1))));
            Assert.Equal("masterlic", bare.LicenseSettings.Name.LocalName);
            Assert.Null(bare.billing);
        }

        [Fact]
        public void LineTotalsDependOnTheItemType()
        {
            // For User_LIC the total is count times years times unit price: 3 × 2 × 10 = 60. For
            // DISCOUNT the total is the unit price alone (-15), whatever the count and years. NONE
            // gives 0.
            Assert.Equal(60m, new PaymentLineItem { ItemType = LicenseItemTypes.User_LIC, ItemCount = 3, Years = 2, UnitPrice = 10m }.lineTotal());
            Assert.Equal(-15m, new PaymentLineItem { ItemType = LicenseItemTypes.DISCOUNT, ItemCount = 3, Years = 2, UnitPrice = -15m }.lineTotal());
            Assert.Equal(0m, new PaymentLineItem { ItemType = LicenseItemTypes.NONE, ItemCount = 3, Years = 2, UnitPrice = 10m }.lineTotal());

            var activations = paylineModel.getDefaults(LicenseItemTypes.Activation_LIC);
            Assert.Equal(3, activations.ItemCount);
            // The activation defaults give a count of 3 and a total of 126.
            Assert.Equal(126m, activations.lineTotal());
            var discount = paylineModel.getDefaultItem(LicenseItemTypes.DISCOUNT);
            Assert.IsType<PaymentLineItem>(discount);
            Assert.Equal(0, discount.ItemCount);
            // A null Product and a null Description convert to an empty Description.
            Assert.Equal(string.Empty, new paylineModel { Product = null, Description = null }.Convert().Description);

            var payment = new Payment();
            payment.addItem(activations);
            var invoices = InvoiceModel.Convert(new IPayment[] { payment });
            // One payment with one line gives one invoice line, whose str_ItemType is the enum
            // name.
            Assert.Equal("Activation_LIC", invoices.Single().getLineItemModels().Single().str_ItemType);

            var template = new PaymentTemplate { ID = 4, Name = "Site", Amount = 99m };
            var templateCopy = new PaymentTemplate(template);
            // Assert.Equal compares the boxed elements one by one, so each literal must have the
            // property's type (int 4, decimal 99m). ChildCount 1 and Duration 365 were never set
            // on the source, yet the copy holds them.
            Assert.Equal(new object[] { 4, "Site", 99m, 1, 365 },
                new object[] { templateCopy.ID, templateCopy.Name, templateCopy.Amount, templateCopy.ChildCount, templateCopy.Duration });
        }

        [Fact]
        public void LicenseAccountValidatesAndKeepsItsPasswordAsHex()
        {
            var account = new LicenseAccount { Name = "ada", password = new byte[] { 1, 0xAB } };
            Assert.False(account.validate(true));           // a new user needs description and institution
            Assert.True(account.validate(false));

            var keyOnly = new LicenseAccount { masterLic = "key" };
            // A licence key alone is enough for validate(false) but not for validate(true).
            Assert.True(keyOnly.validate(false));
            Assert.False(keyOnly.validate(true));

            account.description = "Ada L.";
            account.institution = "Univ";
            Assert.True(account.validate(true));

            var xml = account.ToXml();
            // Each password byte becomes two uppercase hex digits with the leading zero kept: 1
            // becomes "01" and 0xAB becomes "AB". Reading parses them back to the same bytes.
            Assert.Equal("01AB", xml.Attribute("pwd").Value);
            var copy = new LicenseAccount();
            copy.init(xml);
            Assert.Equal(new byte[] { 1, 0xAB }, copy.password);
            Assert.Equal("Univ", copy.institution);
            // An unset department reads back as null, whereas AccountDetails gives an unset
            // companyname as "".
            Assert.Null(copy.department);

            var details = new AccountDetails { accountID = 42, email = "ada@example.org" };
            var detailsCopy = new AccountDetails();
            detailsCopy.init(details.ToXml());
            Assert.Equal("ada@example.org", detailsCopy.email);
            Assert.Equal("", detailsCopy.companyname);
        }

        [Fact]
        public void ScalesKeepTheirSettingsThroughXml()
        {
            var scale = new IRTscales { ScaleID = Guid.NewGuid(), ScaleName = "Anxiety", ScaleDescription = "d" };
            scale.setJSON("{a:1}");
            scale.setJSON("{a:2}");
            var copy = new IRTscales();
            copy.init(scale.ToXml());

            // After two setJSON calls, only the last value survives the round trip.
            Assert.Equal("{a:2}", copy.getJSON());
            Assert.Contains("settings : {a:2}", copy.getRAW());
            copy.setJSON("{b:3}");
            // Calling setJSON again leaves exactly one json element, so it replaces rather than
            // appends.
            Assert.Single(copy.ScaleSettings.Elements("json"));
            Assert.Equal(scale, copy);
            // The copy equals the original and has the same hash code. A scale with another
            // ScaleID is not equal.
            Assert.Equal(scale.GetHashCode(), copy.GetHashCode());
            Assert.NotEqual(new IRTscales { ScaleID = Guid.NewGuid() }, scale);
            Assert.Equal(string.Empty, new IRTscales().getJSON());
        }

        [Fact]
        public void ScaleLicenseCountsUpOrDown()
        {
            var lic = new IRTscalesLic { ScaleLicID = Guid.NewGuid(), ScaleID = Guid.NewGuid(), ScaleLicCounter = 10, ScaleLicCounterincr = true };
            var licCopy = new IRTscalesLic();
            licCopy.init(lic.ToXml());
            Assert.Equal(lic.ScaleLicID, licCopy.ScaleLicID);
            Assert.True(licCopy.ScaleLicCounterincr);

            var user = new IRTScaleUser(new IRTscales { ScaleName = "Mood" }, licCopy);
            // While counting up, adjustCount(3) takes 10 to 13. After ScaleLicCounterincr is set
            // false, the same call takes it back to 10.
            user.adjustCount(3);
            Assert.Equal(13, user.ScaleLicCounter);
            Assert.Equal(10, licCopy.ScaleLicCounter);   // the licence was copied
            user.ScaleLicCounterincr = false;
            user.adjustCount(3);
            Assert.Equal(10, user.ScaleLicCounter);
            // getRAW shows the licence ID and the counting direction as text, with incr written as
            // False.
            Assert.Contains("license:{ScaleLic_ID:\"" + lic.ScaleLicID + "\"", user.getRAW());
            Assert.Contains("ScaleLic_Counter_incr:False", user.getRAW());
        }
    }
}
