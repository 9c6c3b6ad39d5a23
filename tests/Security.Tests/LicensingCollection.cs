using System;
using System.Net;
using System.Net.Sockets;
using dradario.licensing.client;
using WinFlexMIRT;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Tests that touch the licence file or Registrar.serverAddress: one at a time, against the
    /// licence server stand-in started in-process on a free loopback port.
    /// </summary>
    [CollectionDefinition("licensing")]
    public class LicensingCollection : ICollectionFixture<StandIn>
    {
    }

    public class StandIn : IDisposable
    {
        public const string Motd = "Maintenance tonight";
        public readonly string Address;
        readonly LicenseServer.Server server;

        public StandIn()
        {
            Address = string.Format("http://127.0.0.1:{0}/", FreePort());
            server = new LicenseServer.Server(new Uri(Address).Port, Motd);
            server.Start();
            Registrar.serverAddress = Address;
        }

        /// <summary>An address where nothing listens.</summary>
        public static string Unreachable()
        {
            return string.Format("http://127.0.0.1:{0}/", FreePort());
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Removes the licence files the tests wrote.</summary>
        public static void DeleteLicenses()
        {
            foreach (var product in new[] { 101, 204 })
                new LicenseClient(false, product).deleteFile(product);
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}
