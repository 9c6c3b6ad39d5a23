using System;
using System.ServiceModel;
using System.Threading;
using dradario;
using dradario.licensing;
using dradario.licensing.client;
using dradario.licensing.client.enums;
using WebLicensingSoapClient = dradario.licensing.client.WebLicensingService.WebLicensingSoapClient;
using SyreRen;
using WinFlexMIRT;
using Xunit;

namespace Security.Tests
{
    [Collection("licensing")]
    public class LicensingTests : IDisposable
    {
        const int AutoRegProduct = 204;
        const string AutoRegVersion = "8.1.4.14";
        const string WellFormedKey = "12345678-1234-1234-1234-123456789012";
        readonly StandIn standIn;

        public LicensingTests(StandIn standIn)
        {
            this.standIn = standIn;
            // The static address may still hold a value from another test class in the collection,
            // so it is set before each test.
            Registrar.serverAddress = standIn.Address;
        }

        public void Dispose()
        {
            Registrar.serverAddress = standIn.Address;
            StandIn.DeleteLicenses();
        }

        /// <summary>Stores a licence through the client, as a registration would.</summary>
        static void Store(int product, string machineName, LicenseState state)
        {
            // The licence is valid for 30 days and has fresh IDs, so between tests only the
            // machine name and the master state vary.
            var client = new LicenseClient(false, product);
            client.License = new appLicense
            {
                Master_ID = Guid.NewGuid(),
                Child_ID = Guid.NewGuid(),
                ValidUnil = DateTime.Now.AddDays(30),
                MachineName = machineName,
                MasterState = state,
            };
            client.writeFile(product);
        }

        [Fact]
        public void AutoRegKeyIsRefusedByTheServerAndTheRefusalStored()
        {
            var net = new LicenseClientNet();
            Assert.Equal(301, net.Register(AutoRegProduct, WellFormedKey, AutoRegVersion));
            Assert.StartsWith("No license found with this key.", net.GetErrorMessage());

            var stored = new LicenseClient(false, AutoRegProduct).License;
            Assert.Equal(LicenseState.notFound, stored.MasterState);
            Assert.Equal(new Guid(WellFormedKey), stored.Master_ID);
            Assert.Equal(Environment.MachineName, stored.MachineName);
        }

        [Fact]
        public void MalformedKeyAsksForThirtyTwoDigits()
        {
            var net = new LicenseClientNet();
            // No licence file is written for a malformed key, so the path lookup gives null.
            Assert.Equal(120, net.Register(101, "not-a-key", "1.0"));
            Assert.Contains("32 digits with 4 dashes", net.GetErrorMessage());
            Assert.Null(new LicenseClient(false, 101).getLicensePath(101, false));
        }

        [Fact]
        public void NoServerAtTheAddressIsReported()
        {
            // FreePort frees the port again after finding it, so nothing is listening there during
            // the test.
            Registrar.serverAddress = StandIn.Unreachable();
            var client = new LicenseClient(AutoRegProduct);
            string debug = null;
            // The handler keeps the last event details, which the test expects to be the address
            // that was tried.
            client.DebugEvent += (s, e) => debug = e.eventDetails;

            Assert.Equal(LicenseResult.serverNotFound,
                client.register(new LicenseAccount { masterLic = WellFormedKey }, AutoRegProduct, AutoRegVersion));
            Assert.StartsWith("License server could not be reached", client.Msg);
            Assert.Equal(Registrar.serverAddress, debug);
            Assert.False(new LicenseClientNet().TestConnection());
        }

        [Fact]
        public void UnknownProductIsRejected()
        {
            var ex = Assert.Throws<DradarioException>(() => new LicenseClientNet().CheckRegistration(999, "1.0"));
            Assert.Equal("Uknown software type: 999", ex.Message);
        }

        [Fact]
        public void CheckRegistrationWithNothingStoredThenAfterARefusal()
        {
            var net = new LicenseClientNet();
            // With no licence stored, the check gives code 10. After the refused registration has
            // stored a licence, the same check gives 130 with the expired message.
            Assert.Equal(10, net.CheckRegistration(AutoRegProduct, AutoRegVersion));
            Assert.Equal("No license information found", net.GetErrorMessage());

            net.Register(AutoRegProduct, WellFormedKey, AutoRegVersion);
            Assert.Equal(130, net.CheckRegistration(AutoRegProduct, AutoRegVersion));
            Assert.Equal("The license has expired", net.GetErrorMessage());
        }

        [Fact]
        public void StoredLicenseThatTheServerDoesNotConfirmIsDeleted()
        {
            Store(AutoRegProduct, Environment.MachineName, LicenseState.masterCanceled);
            var net = new LicenseClientNet();
            Assert.Equal(10, net.CheckRegistration(AutoRegProduct, AutoRegVersion));
            Assert.Null(new LicenseClient(false, AutoRegProduct).getLicensePath(AutoRegProduct, false));
        }

        [Fact]
        public void StoredLicenseIsJudgedLocallyWhenTheServerIsOutOfReach()
        {
            // With the server out of reach, the verdict comes from the stored licence alone. A
            // licence for another machine is masterNotValid, and a canceled one for this machine
            // is masterCanceled.
            Registrar.serverAddress = StandIn.Unreachable();
            var net = new LicenseClientNet();

            Store(AutoRegProduct, "ANOTHER-MACHINE", LicenseState.masterCanceled);
            Assert.Equal((int)LicenseResult.masterNotValid, net.CheckRegistration(AutoRegProduct, AutoRegVersion));

            Store(AutoRegProduct, Environment.MachineName, LicenseState.masterCanceled);
            Assert.Equal((int)LicenseResult.masterCanceled, net.CheckRegistration(AutoRegProduct, AutoRegVersion));
            Assert.Equal("License has been canceled, please renew your master license.", net.GetErrorMessage());
        }

        [Fact]
        public void OfflineLicenseForAnotherProductOrWithAWrongHashIsNotValid()
        {
            var net = new LicenseClientNet();
            // The two stored machine names differ only where the first has 101 and the second has
            // 204. The first draws the different-software message, and the second must still be
            // refused.
            Store(AutoRegProduct, "AFXSOLK|Example Corp|101|0123456789ABCDEF0123456789ABCDEF", LicenseState.none);
            Assert.Equal((int)LicenseResult.masterNotValid, net.CheckRegistration(AutoRegProduct, AutoRegVersion));
            Assert.Equal("The license key that was used is for different software", net.GetErrorMessage());

            Store(AutoRegProduct, "AFXSOLK|Example Corp|204|0123456789ABCDEF0123456789ABCDEF", LicenseState.none);
            Assert.Equal((int)LicenseResult.masterNotValid, net.CheckRegistration(AutoRegProduct, AutoRegVersion));
        }

        [Fact]
        public void RefusedAccountIsInvalid()
        {
            var net = new LicenseClientNet();
            Assert.Equal(200, net.Register(AutoRegProduct, "user", "secret", AutoRegVersion));
            Assert.Equal("Invalid account information", net.GetErrorMessage());
        }

        [Fact]
        public void ConnectionToTheServerIsTested()
        {
            var net = new LicenseClientNet();
            Assert.True(net.TestConnection());
            Assert.Equal(101, net.GetVersion());
        }

        [Fact]
        public void MessageOfTheDayComesFromTheServer()
        {
            Assert.Equal(StandIn.Motd, new LicenseClient(false, AutoRegProduct).getMOTD().Text);
        }

        [Fact]
        public void MasterLicenseIsRequestedForTheAccountAskedFor()
        {
            var group = new LicenseClient(false, AutoRegProduct).CreateMasterLicense(42);
            Assert.Equal(42, group.Account_ID);
            Assert.Equal(LicenseState.none, group.State);
        }

        [Fact]
        public void EchoAsyncRaisesEchoCompleted()
        {
            // Uses the generated client directly, with a binding that has no security to match the
            // plain http address.
            var client = new WebLicensingSoapClient(new BasicHttpBinding(), new EndpointAddress(standIn.Address));
            string echoed = null;
            var done = new ManualResetEvent(false);
            client.echoCompleted += (s, e) => { echoed = e.Result; done.Set(); };
            client.echoAsync("ping");
            // Waiting at most 20 seconds makes a lost completion event fail the test instead of
            // hanging it.
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(20)));
            Assert.Equal("ping", echoed);
        }
    }
}
