/*
 * Checks that binding succeeds but Process throws a LicenseKeyException with the general licence
 * message on the Hello World template when no product key is installed.
 */
using RalraRa.OfficeWriter.Shared;
using Xunit;

namespace RalraRa.OfficeWriter.PowerPointWriter.Tests
{
    public class TemplateLicenseTests
    {
        [Fact]
        public void ProcessWithoutProductKeyFailsWithTheGeneralLicenseKeyException()
        {
            PowerPointTemplate template = new PowerPointTemplate();
            template.Open(TemplateProcessorTests.HelloWorld);
            template.BindData(new object[] { "x" }, new[] { "DataValue" }, "DataSource1", template.CreateDataBindingProperties());
            // The failure is expected at Process, after Open and BindData have both run without
            // error.
            LicenseKeyException error = Assert.Throws<LicenseKeyException>(() => template.Process());
            Assert.Contains("General license key exception", error.Message);
        }
    }
}
