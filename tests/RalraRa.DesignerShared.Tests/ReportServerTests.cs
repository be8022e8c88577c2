using System;
using System.IO;
using System.Linq;
using System.Text;
using RalraRa.DesignerShared.Forms;
using RalraRa.DesignerShared.Rdl;
using RalraRa.DesignerShared.ssrsService;
using Xunit;

namespace RalraRa.DesignerShared.Tests
{
    public class ReportServerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ReportServerTests_" + Guid.NewGuid().ToString("N"));

        public ReportServerTests()
        {
            Directory.CreateDirectory(Path.Combine(_folder, "Sales"));
            Environment.SetEnvironmentVariable("REPORT_SERVER_FOLDER", _folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("REPORT_SERVER_FOLDER", null);
            Directory.Delete(_folder, true);
            Directory.Delete(_folder + "_local", true);
        }

        [Fact]
        public void ReportSavedThroughTheBrowserOpensAgain()
        {
            var service = new ReportingService2005();
            string local = Path.Combine(_folder + "_local", "Orders.rdl");
            Directory.CreateDirectory(_folder + "_local");
            File.WriteAllText(local, RdlRoundTripTests.Rdl2016);
            RdlBaseFile rdl = RdlBaseFile.LoadRdlFile(local);
            rdl.Author = "Ada";

            using (var save = new SsrsReportBrowserDialog(service, SsrsReportBrowserDialog.SsrsDialogType.Save, rdl.FilePath))
            {
                Assert.Equal("Orders", save.NameBox.Text);
                save.ShowFolder("/Sales");
                save.Accept();
                Assert.Equal(new[] { "Orders", "/Sales" }, new[] { save.ReportName, save.ReportPath });
                service.CreateReport(save.ReportName, save.ReportPath, false, rdl.Bytes, null);
            }

            using (var open = new SsrsReportBrowserDialog(service, SsrsReportBrowserDialog.SsrsDialogType.Open))
            {
                Assert.Equal(new[] { "Sales" }, open.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
                open.NameBox.Text = "Sales";
                open.Accept(); // a folder's name opens the folder
                open.NameBox.Text = "orders";
                open.Accept();
                Assert.Equal("/Sales/Orders", open.ReportFullPath);

                RdlBaseFile opened = RdlBaseFile.LoadRdlFile("Orders.rdl", service.GetReportDefinition(open.ReportFullPath));
                Assert.Equal("Ada", opened.Author);
            }
        }
    }
}
