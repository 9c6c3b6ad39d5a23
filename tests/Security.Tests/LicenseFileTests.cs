/*
 * Checks that a licence written through LicenseClient is read back from disk by a new client and
 * removed by deleteFile. It also checks that bytes which are not a licence are refused with a
 * FormatException. The class belongs to the "licensing" collection, so it runs in turn with the
 * other tests that touch licence files. Dispose deletes the files for the products DeleteLicenses
 * lists after each test.
 */
using System;
using System.IO;
using dradario.licensing;
using dradario.licensing.client;
using WinFlexMIRT;
using Xunit;

namespace Security.Tests
{
    [Collection("licensing")]
    public class LicenseFileTests : IDisposable
    {
        /// <summary>
        /// 204 is one of the two products StandIn.DeleteLicenses clears, so whatever the tests here
        /// write is removed afterwards.
        /// </summary>
        const int Product = 204;

        public void Dispose()
        {
            StandIn.DeleteLicenses();
        }

        [Fact]
        public void WrittenLicenseIsLoadedAgainAndDeleted()
        {
            var client = new LicenseClient(false, Product);
            var master = Guid.NewGuid();
            client.License = new appLicense
            {
                Master_ID = master,
                Child_ID = Guid.NewGuid(),
                ValidUnil = new DateTime(2030, 1, 2),
                MachineName = "OTHER-MACHINE",
                LicenseType = "Test",
                MasterState = LicenseState.masterCanceled,
            };
            client.writeFile(Product);

            // With false, getLicensePath returns the existing file's path, and null once the file
            // is gone.
            var path = client.getLicensePath(Product, false);
            Assert.EndsWith("client.dat", path);
            // A second client has to load from the file, so these asserts show the fields were
            // persisted and not just kept in memory.
            var loaded = new LicenseClient(false, Product);
            Assert.True(loaded.Exists);
            Assert.Equal(master, loaded.License.Master_ID);
            Assert.Equal(LicenseState.masterCanceled, loaded.License.MasterState);
            Assert.Equal("OTHER-MACHINE", loaded.License.MachineName);
            Assert.Equal(new DateTime(2030, 1, 2), loaded.License.ValidUnil);

            loaded.deleteFile(Product);
            Assert.Null(loaded.getLicensePath(Product, false));
            Assert.False(new LicenseClient(false, Product).Exists);
        }

        [Fact]
        public void BytesThatAreNoLicenseAreRefused()
        {
            var client = new LicenseClient(false, Product);
            // Passing true yields a path even though no file exists yet, so five arbitrary bytes
            // can be written where a licence would be.
            File.WriteAllBytes(client.getLicensePath(Product, true), new byte[] { 1, 2, 3, 4, 5 });
            try
            {
                var ex = Assert.Throws<FormatException>(() => new LicenseClient(false, Product));
                Assert.Equal("License format is invalid", ex.Message);
            }
            finally
            {
                // Deleting in finally keeps the bad file from breaking later tests even when an
                // assert fails.
                client.deleteFile(Product);
            }

            // A serialized object of another type is refused as well.
            using (var ms = new MemoryStream())
            {
                // This is a well-formed BinaryFormatter stream of another type. Read must still
                // refuse it with the same message.
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(ms, new dradario.pair<int, int>(1, 2));
                Assert.Equal("License format is invalid",
                    Assert.Throws<FormatException>(() => appLicense.Read(ms.ToArray())).Message);
            }
        }
    }
}
