/*
 * Drives the Excel add-in end to end. Each test starts a real Excel application with one workbook,
 * starts the add-in's main object on it, and wraps its ribbon object so buttons can be clicked and
 * their enabled state and dynamic menus read by id. Replies to dialogs are queued with user.Answer
 * ahead of the click that should raise them. Calls that finish later, such as server save and open
 * and preview, are awaited with user.Wait. xUnit builds a new instance for every test, so every
 * test gets its own temp folder, server folder and report, and Dispose deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DesignerTests;
using ExcelDesigner.Net;
using ExcelDesigner.Net.Ribbon;
using HostExamples;
using RalraRa.DesignerShared;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelDesigner.Net.Tests
{
    /// <summary>The add-in's jobs as Excel runs them: started as the host does, driven through its ribbon callbacks.</summary>
    public class ExcelDesignerTests : IDisposable
    {
        private readonly Excel.Application excel = new Excel.Application();
        private readonly ExcelDesignerMain main;
        private readonly RibbonHost ribbon;
        private readonly User user = new User();
        /// <summary>
        /// Receives the saved .rdl and workbook files and, under "server", the report server's
        /// catalog; Dispose removes it with everything in it.
        /// </summary>
        private readonly string folder = RibbonHost.TempFolder();

        public ExcelDesignerTests()
        {
            // Set before any server call; ReportFolder.Root reads the variable on every call, so
            // this test's server reports land in folder/server, which is where
            // ReportServer_SaveThenOpen looks for Sales.rdl.
            Environment.SetEnvironmentVariable("REPORT_SERVER_FOLDER", Path.Combine(folder, "server"));
            // Gives the add-in an active workbook to take when New Report is clicked; the first
            // test checks that the report uses that same workbook.
            excel.Workbooks.Add();
            main = new ExcelDesignerMain(excel);
            main.Startup();
            // "Microsoft.Excel.Workbook" is the ribbon id Excel uses for a workbook window.
            ribbon = new RibbonHost(main.CreateRibbonExtensibilityObject(), "Microsoft.Excel.Workbook");
        }

        public void Dispose()
        {
            user.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>A new report with data set Sales (Region, Amount, Date) on an ODBC connection.</summary>
        private void NewReportWithDataSet()
        {
            ribbon.Click("btnNewRdl");
            var connection = new Connection("Shop", "ODBC", "Driver={SQLite3};Database=shop.db");
            var sales = new DataSource("Sales") { Connection = connection, Query = "SELECT Region, Amount, Date FROM Sales" };
            sales.Fields.AddRange(new[] { new Field("Region", "System.String"), new Field("Amount", "System.Decimal"), new Field("Date", "System.DateTime") });
            main.RdlFile.AddConnection(connection);
            main.RdlFile.AddNewDataSource(sales);
            // One marker in A1, so the save-and-open tests can check that cell contents come back
            // with the report.
            excel.Cells[1, 1].Value2 = "%%=[Sales].[Region]";
        }

        [Fact]
        public void NewReport_TakesTheActiveWorkbookAndRefusesASecond()
        {
            Excel.Workbook book = excel.ActiveWorkbook;
            Assert.False(ribbon.Enabled("btnAddQuery"));
            ribbon.Click("btnNewRdl");
            Assert.NotNull(main.RdlFile);
            Assert.Same(book, main.Workbook);
            Assert.True(ribbon.Enabled("btnAddQuery"));
            // Data markers stay disabled while the new report has no data set.
            Assert.False(ribbon.Enabled("mnuDataMarkers"));

            var first = main.RdlFile;
            // Queued for the dialog that a second New Report raises; the click must leave the
            // existing report object in place.
            user.Answer("", "OK");
            ribbon.Click("btnNewRdl");
            Assert.Same(first, main.RdlFile);
        }

        [Fact]
        public void Import_TakesTheWorkbookAsANewReportsTemplate()
        {
            string book = Path.Combine(folder, "Template.xlsx");
            Excel.Workbook other = excel.Workbooks.Add();
            other.Worksheets[1].Cells[1, 1].Value2 = "Imported";
            // Saved and closed, so the import can only take the file on disk; the text in A1 then
            // proves that the new report's workbook came from it.
            other.SaveAs(book);
            other.Close(false);
            user.Answer("Select the existing template to import", "Open", book);
            ribbon.Click("btnImportRDL");
            Assert.NotNull(main.RdlFile);
            Assert.Equal("Imported", main.Workbook.Worksheets[1].Cells[1, 1].Value2);
            Assert.True(ribbon.Enabled("btnAddQuery"));
        }

        [Fact]
        public void ReportProperties_WritesAuthorAndDescription_AboutShowsItsDialog()
        {
            ribbon.Click("btnNewRdl");
            user.Answer("Report Properties", "OK", "Ann", "Sales by region");
            ribbon.Click("btnReportProperties");
            Assert.Equal(new[] { "Ann", "Sales by region" }, new[] { main.RdlFile.Author, main.RdlFile.Description });
            Assert.False(main.Workbook.Saved);

            // There is nothing to assert; the test passes as long as the queued OK answers the
            // About dialog.
            user.Answer("About", "OK");
            ribbon.Click("btnAbout");
        }

        [Fact]
        public void DataMarkers_OneIntoTheActiveCell_AllAcrossTheRowUpToTheLastColumn()
        {
            NewReportWithDataSet();
            XElement menu = ribbon.Menu("mnuDataMarkers");
            // Three field buttons in field order, then InsertAll and the Edit and Delete items for
            // the single data set.
            Assert.Equal(new[] { "Region", "Amount", "Date", "InsertAll", "Edit Sales", "Delete Sales" },
                menu.Descendants().Where(e => e.Name.LocalName == "button").Select(b => (string)b.Attribute("label")));

            excel.Cells[2, 2].Select();
            // The id is data set 0, field 1, which is Amount, as the value in B2 shows.
            ribbon.Click("Field-0-1");
            Assert.Equal("%%=[Sales].[Amount]", excel.Cells[2, 2].Value2);

            excel.Cells[3, 1].Select();
            ribbon.Click("InsertAll-0");
            // Four cells are read so that the null in D3 shows InsertAll stops after the three
            // fields.
            Assert.Equal(new object[] { "%%=[Sales].[Region]", "%%=[Sales].[Amount]", "%%=[Sales].[Date]", null },
                Enumerable.Range(1, 4).Select(c => excel.Cells[3, c].Value2));

            // Column 16384 is Excel's last, so from 16383 only two of the three fields have room;
            // the assertions check those two cells.
            excel.Cells[4, 16383].Select();
            ribbon.Click("InsertAll-0");
            Assert.Equal("%%=[Sales].[Region]", excel.Cells[4, 16383].Value2);
            Assert.Equal("%%=[Sales].[Amount]", excel.Cells[4, 16384].Value2);
        }

        [Fact]
        public void DataSet_AddEditAndDeleteThroughMSQuery()
        {
            ribbon.Click("btnNewRdl");
            // One reply is queued for each dialog the add-query flow raises: the query name, the
            // connection list (OK with no value), the connection name, then Microsoft Query
            // returning a connect string and SQL.
            user.Answer("Query Name", "OK", "Orders");
            user.Answer("Select Connection", "OK");
            user.Answer("Connection Name", "OK", "Shop");
            user.Answer("Microsoft Query", "Return", "Driver={SQLite3};Database=shop.db", "SELECT Customer, o.Total AS Sum FROM Orders o");
            ribbon.Click("btnAddQuery");
            DataSource orders = main.RdlFile.DataSources.Single();
            Assert.Equal("Orders", orders.Name);
            // The field names follow the SQL's output columns, so the alias Sum names the second
            // field, not o.Total.
            Assert.Equal(new[] { "Customer", "Sum" }, orders.Fields.Select(f => f.Name));
            Assert.Equal(new[] { "Shop", "Driver={SQLite3};Database=shop.db" }, new[] { main.RdlFile.Connections.Single().Name, main.RdlFile.Connections.Single().ConnectString });
            Assert.False(main.Workbook.Saved);

            // The menu is fetched before its Edit-0 and Delete-0 items are clicked, as a user
            // opens it first.
            ribbon.Menu("mnuDataMarkers");
            user.Answer("Microsoft Query", "Return", "SELECT Customer FROM Orders");
            ribbon.Click("Edit-0");
            Assert.Equal(new[] { "Customer" }, main.RdlFile.DataSources.Single().Fields.Select(f => f.Name));

            user.Answer("Delete data set Orders?", "Yes");
            ribbon.Click("Delete-0");
            Assert.Empty(main.RdlFile.DataSources);
            // With the last data set deleted, the data-markers menu is disabled again.
            Assert.False(ribbon.Enabled("mnuDataMarkers"));
        }

        [Fact]
        public void Formulas_MenuOffersManageAndEachFormula_InsertPutsItsMarker()
        {
            ribbon.Click("btnNewRdl");
            main.RdlFile.Formulas.Add(new Formula("Today", "=Today()"));
            XElement menu = ribbon.Menu("mnuFormulas");
            // Each item is read as id:callback: the fixed Manage item, then RS_Formula-0 for the
            // one formula, which uses the InsertFormula callback.
            Assert.Equal(new[] { "ManageFormulas:ManageFormulas", "RS_Formula-0:InsertFormula" },
                menu.Elements().Where(e => e.Name.LocalName == "button").Select(b => b.Attribute("id").Value + ":" + b.Attribute("onAction").Value));

            excel.Cells[5, 3].Select();
            ribbon.Click("RS_Formula-0");
            Assert.Equal("%%=RS_FORMULA.Today", excel.Cells[5, 3].Value2);
        }

        [Fact]
        public void SaveToDisk_ThenOpen_GivesBackTheCellsAndDataSets()
        {
            NewReportWithDataSet();
            string rdl = Path.Combine(folder, "Sales.rdl");
            user.Answer("Save Excel Template File", "Save", rdl);
            ribbon.Click("btnSaveToDisk");
            Assert.True(File.Exists(rdl));
            // Saving writes the .rdl and also leaves the workbook saved, under a name that starts
            // with the report's name.
            Assert.True(main.Workbook.Saved);
            Assert.StartsWith("Sales", main.Workbook.Name);

            // Closing the report's workbook must clear RdlFile, so the open starts with no report
            // loaded.
            main.Workbook.Close(false);
            Assert.Null(main.RdlFile);
            user.Answer("Open Report Definition File", "Open", rdl);
            ribbon.Click("btnOpenRdl");
            Assert.Equal("Sales", main.RdlFile.DataSources.Single().Name);
            Assert.Equal("%%=[Sales].[Region]", main.Workbook.Worksheets[1].Cells[1, 1].Value2);
            Assert.Equal(Excel.XlFileFormat.xlOpenXMLWorkbook, main.Workbook.FileFormat);
        }

        [Fact]
        public void ReportServer_SaveThenOpen_GivesBackTheCellsAndDataSets()
        {
            NewReportWithDataSet();
            user.Answer("Save Report to Server", "Save", "Sales");
            ribbon.Click("btnSaveToServer");
            // The save completes through the stub's RunAsync on a worker, so the test waits until
            // FilePath becomes the server path /Sales before it looks at the file.
            user.Wait(() => main.RdlFile.FilePath == "/Sales");
            Assert.True(File.Exists(Path.Combine(folder, "server", "Sales.rdl")));
            Assert.StartsWith("Sales", main.Workbook.Name);

            main.Workbook.Close(false);
            user.Answer("Open Report from Server", "Open", "Sales");
            ribbon.Click("btnOpenFromServer");
            user.Wait(() => main.RdlFile != null);
            Assert.Equal("Sales", main.RdlFile.DataSources.Single().Name);
            Assert.Equal("%%=[Sales].[Region]", main.Workbook.Worksheets[1].Cells[1, 1].Value2);
        }

        [Fact]
        public void Preview_OfANewReport_SavesToDiskAndServerAndOpensTheRendering_ClosePreviewEndsIt()
        {
            NewReportWithDataSet();
            // A new report has no saved copy yet, so both the disk save and the server save are
            // answered before preview is clicked.
            user.Answer("Save Excel Template File", "Save", Path.Combine(folder, "Sales.rdl"));
            user.Answer("Save Report to Server", "Save", "Sales");
            ribbon.Click("btnShowPreview");
            user.Wait(() => main.PreviewWorkbook != null);
            Assert.Equal("%%=[Sales].[Region]", main.PreviewWorkbook.Worksheets[1].Cells[1, 1].Value2);
            Assert.True(ribbon.Enabled("btnClosePreview"));
            Assert.False(ribbon.Enabled("btnSaveToDisk"));

            ribbon.Click("btnClosePreview");
            Assert.Null(main.PreviewWorkbook);
            Assert.False(main.IsPreviewing);
            // After the preview workbook closes, only the report's own workbook stays open.
            Assert.Equal(1, excel.Workbooks.Count);
            Assert.True(ribbon.Enabled("btnSaveToDisk"));
        }

        [Fact]
        public void Preview_WhenTheSaveToDiskOrToServerIsCancelled_LeavesPreviewMode()
        {
            NewReportWithDataSet();
            // Cancelling the disk save must end the preview before any server dialog appears, so
            // no server reply is queued for this first click.
            user.Answer("Save Excel Template File", "Cancel");
            ribbon.Click("btnShowPreview");
            Assert.False(main.IsPreviewing);
            Assert.True(ribbon.Enabled("btnSaveToDisk"));

            user.Answer("Save Excel Template File", "Save", Path.Combine(folder, "Sales.rdl"));
            user.Answer("Save Report to Server", "Cancel");
            ribbon.Click("btnShowPreview");
            Assert.False(main.IsPreviewing);
            Assert.True(ribbon.Enabled("btnSaveToDisk"));
        }

        [Fact]
        public void EveryCallbackTheRibbonAndItsMenusName_ExistsUnderThatName()
        {
            NewReportWithDataSet();
            main.RdlFile.Formulas.Add(new Formula("Today", "=Today()"));
            // Gathers every callback attribute, as RibbonHost.CallbackAttributes names them, from
            // the static ribbon XML and from both dynamic menus; a data set and a formula are
            // added first so that neither menu is empty.
            var names = new[] { ribbon.CustomUI, ribbon.Menu("mnuDataMarkers"), ribbon.Menu("mnuFormulas") }
                .SelectMany(x => x.DescendantsAndSelf()).SelectMany(e => e.Attributes())
                .Where(a => RibbonHost.CallbackAttributes.Contains(a.Name.LocalName)).ToList();
            Assert.Contains(names, a => a.Value == "InsertFormula");
            // Looks up each name on Ribbon1, with the last argument set only for onLoad; any name
            // it cannot resolve appears in the failure message.
            Assert.Empty(names.Where(a => RibbonWindow.Callback(typeof(Ribbon1), a.Value, a.Name.LocalName == "onLoad") == null).Select(a => a.Value));
        }
    }
}
