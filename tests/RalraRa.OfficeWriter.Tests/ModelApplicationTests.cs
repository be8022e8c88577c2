/*
 * Checks that WordApplication.Open on a .doc fails with an SARuntimeException when no product key
 * is installed, and that its message carries both the general licence phrase and the not-installed
 * phrase.
 */
using System.IO;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;
using Xunit;

namespace RalraRa.OfficeWriter.Tests
{
    /// <summary>WordApplication, the public entry to the .doc object model.</summary>
    public class ModelApplicationTests
    {
        [Fact]
        public void OpenWithoutAnInstalledKeyFailsWithTheLicenceMessage()
        {
            // The sample file is copied to a Data folder under the test binary folder.
            string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "ModelSample.doc");
            WordApplication app = new WordApplication();

            SARuntimeException e = Assert.Throws<SARuntimeException>(() => app.Open(path));

            Assert.Contains("General license key exception", e.Message);
            Assert.Contains("Product key not installed", e.Message);
        }
    }
}
