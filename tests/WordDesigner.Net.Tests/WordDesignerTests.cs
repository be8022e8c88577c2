/*
 * Drives the Word designer add-in end to end. Each test starts a Word application with one
 * document, starts WordDesignerMain on it and wraps the add-in's ribbon in a RibbonHost. Menus,
 * clicks and enabled states all go through that ribbon. Modal dialogs are answered through User,
 * and the answer is given before the click that opens the dialog. Results are read back from
 * main.RdlFile, main.Document and a Show string that folds text, fields and bookmarks into one
 * line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DesignerTests;
using HostExamples;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Rdl;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordDesigner.Net.Tests
{
    /// <summary>The add-in's jobs as Word runs them: started as the host does, driven through its ribbon callbacks.</summary>
    public class WordDesignerTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own Word instance, so documents never carry over between tests.
        /// </summary>
        private readonly Word.Application word = new Word.Application();
        private readonly WordDesignerMain main;
        private readonly RibbonHost ribbon;
        private readonly User user = new User();
        /// <summary>
        /// A fresh temporary folder per test. Dispose deletes it with everything written into it.
        /// </summary>
        private readonly string folder = RibbonHost.TempFolder();

        public WordDesignerTests()
        {
            // Sets the report server folder under this test's folder, so server saves and previews
            // stay isolated and are deleted with it.
            Environment.SetEnvironmentVariable("REPORT_SERVER_FOLDER", Path.Combine(folder, "server"));
            // The add-in starts with a document already open, as Word would have.
            word.Documents.Add();
            main = new WordDesignerMain(word);
            main.Startup();
            // The ribbon's onLoad callback runs here, so the add-in holds its IRibbonUI before any
            // test clicks.
            ribbon = new RibbonHost(main.CreateRibbonExtensibilityObject(), "Microsoft.Word.Document");
        }

        public void Dispose()
        {
            user.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>Opens, through the ribbon, a report with data set Orders (Customer, Total) and formula Today.</summary>
        private void OpenOrdersReport()
        {
            // Builds a definition with one data set bound to one connection, plus one formula.
            // Later tests address them as index 0 in the menus.
            RdlBaseFile rdl = RdlBaseFile.CreateRdlFile();
            var connection = new Connection("Shop", "ODBC", "Driver={SQLite3};Database=shop.db");
            var orders = new DataSource("Orders") { Connection = connection, Query = "SELECT Customer, Total FROM Orders" };
            orders.Fields.AddRange(new[] { new Field("Customer", "System.String"), new Field("Total", "System.Decimal") });
            rdl.AddConnection(connection);
            rdl.AddNewDataSource(orders);
            rdl.Formulas.Add(new Formula("Today", "=Today()"));
            string path = Path.Combine(folder, "Orders.rdl");
            rdl.Save(path);
            user.Answer("Open Report Definition File", "Open", path);
            ribbon.Click("btnOpenRdl");
        }

        private static string Show(Word.Document doc)
        {
            return doc.Content.Text + " | " + string.Join(",", doc.Fields.Cast<Word.Field>().Select(f => f.Code.Text + "@" + f.Result.Start))
                + " | " + string.Join(",", doc.Bookmarks.Cast<Word.Bookmark>().Select(b => b.Name + "@" + b.Start + "-" + b.End));
        }

        [Fact]
        public void OpenRdl_OpensTheReportOnANewDocumentAndShowsTheTab()
        {
            // The data menu stays disabled until a report is open.
            Assert.False(ribbon.Enabled("mnuDataMembers"));
            OpenOrdersReport();
            Assert.Equal("Orders", main.RdlFile.DataSources.Single().Name);
            Assert.Same(word.ActiveDocument, main.Document);
            // The report opens on a new document, next to the one the constructor added.
            Assert.Equal(2, word.Documents.Count);
            Assert.Equal("OWDTab", ribbon.ActiveTab);
            Assert.True(ribbon.Enabled("mnuDataMembers"));
        }

        [Fact]
        public void Import_TakesTheDocumentAsANewReportsTemplate()
        {
            string letter = Path.Combine(folder, "Letter.docx");
            Word.Document other = word.Documents.Add();
            other.Range().Text = "Imported letter";
            other.SaveAs2(letter);
            other.Close();
            user.Answer("Select the existing template to import", "Open", letter);
            ribbon.Click("btnImportRDL");
            Assert.NotNull(main.RdlFile);
            Assert.Equal("Imported letter", main.Document.Content.Text);
            Assert.True(ribbon.Enabled("btnSaveToDisk"));
        }

        [Fact]
        public void ReportProperties_WritesAuthorAndDescription_AboutShowsItsDialog()
        {
            OpenOrdersReport();
            user.Answer("Report Properties", "OK", "Ann", "Orders letter");
            ribbon.Click("btnReportProperties");
            Assert.Equal(new[] { "Ann", "Orders letter" }, new[] { main.RdlFile.Author, main.RdlFile.Description });
            // Changing the properties marks the document as unsaved.
            Assert.False(main.Document.Saved);

            user.Answer("About", "OK");
            ribbon.Click("btnAbout");
        }

        [Fact]
        public void InsertMergeField_PutsTheDataSetFieldAtTheSelection()
        {
            OpenOrdersReport();
            word.Selection.TypeText("Dear ");
            ribbon.Menu("mnuDataMembers");
            // After the menu is opened, its item for the first field of the first data set
            // (Customer) exists and can be clicked.
            ribbon.Click("Field-0-0");
            word.Selection.TypeText("!");
            Assert.Equal("Dear \u00ABOrders.Customer\u00BB! |  MERGEFIELD Orders.Customer @5 | ", Show(main.Document));
        }

        [Fact]
        public void RepeatRegion_SetShowAndClear()
        {
            OpenOrdersReport();
            word.Selection.TypeText("Dear customer,\rBye");
            ribbon.Menu("mnuDataMembers");
            Assert.False(ribbon.Enabled("QueryRange-0"));

            // Range 0 to 14 covers exactly "Dear customer,", before the paragraph mark.
            main.Document.Range(0, 14).Select();
            ribbon.Click("HighlightQuery-0");
            DataSource orders = main.RdlFile.DataSources[0];
            // Marking the region records it on the data set and adds a bookmark named after the
            // data set over the same span.
            Assert.True(orders.IsRepeatBlock);
            Assert.Equal(new[] { 0, 14 }, new[] { orders.BeginCP, orders.EndCP });
            Assert.EndsWith("Orders@0-14", Show(main.Document));
            Assert.True(ribbon.Enabled("QueryRange-0"));

            // Position 17 falls inside "Bye", outside the region. QueryRange must select the
            // region again from there.
            word.Selection.SetRange(17, 17);
            ribbon.Click("QueryRange-0");
            Assert.Equal("Dear customer,", word.Selection.Text);

            // Clearing removes both the data-set flag and the bookmark, and the clear item becomes
            // disabled again.
            ribbon.Click("ClearQueryRegion-0");
            Assert.False(orders.IsRepeatBlock);
            Assert.False(main.Document.Bookmarks.Exists("Orders"));
            Assert.False(ribbon.Enabled("ClearQueryRegion-0"));
        }

        [Fact]
        public void Formulas_MenuOffersEachFormula_InsertTypesItsMarker()
        {
            OpenOrdersReport();
            XElement menu = ribbon.Menu("mnuFormulas");
            Assert.Equal("InsertFormula", menu.Elements().Single(e => (string)e.Attribute("id") == "RS_Formula-0").Attribute("onAction").Value);
            word.Selection.TypeText("Date: ");
            ribbon.Click("RS_Formula-0");
            // A formula is inserted as a typed text marker, not as a Word field.
            Assert.Equal("Date: %%=RS_FORMULA.Today", main.Document.Content.Text);
        }

        [Theory]
        [InlineData(0, Word.WdSaveFormat.wdFormatDocument)]
        [InlineData(1, Word.WdSaveFormat.wdFormatXMLDocument)]
        [InlineData(2, Word.WdSaveFormat.wdFormatXMLDocumentMacroEnabled)]
        public void SaveToDisk_InEachFormat_ThenOpen_GivesBackTextFieldsAndRepeatRegion(int fileType, Word.WdSaveFormat format)
        {
            OpenOrdersReport();
            word.Selection.TypeText("Dear ");
            ribbon.Menu("mnuDataMembers");
            ribbon.Click("Field-0-0");
            main.Document.Range(0, 5).Select();
            ribbon.Click("HighlightQuery-0");
            // The text, field and bookmark state is captured before saving so the reopened
            // document can be compared with it.
            string before = Show(main.Document);
            string rdl = Path.Combine(folder, "Letter.rdl");
            user.Answer("Save Report Definition File", "Save", "#" + fileType, rdl);
            ribbon.Click("btnSaveToDisk");
            Assert.Equal((int)format, main.Document.SaveFormat);

            main.Document.Close();
            // Closing the report's document also drops the loaded definition.
            Assert.Null(main.RdlFile);
            user.Answer("Open Report Definition File", "Open", rdl);
            ribbon.Click("btnOpenRdl");
            Assert.Equal(before, Show(main.Document));
            Assert.Equal((int)format, main.Document.SaveFormat);
            Assert.True(main.RdlFile.DataSources[0].IsRepeatBlock);
        }

        [Fact]
        public void ReportServer_SaveThenOpen_GivesBackTheDocument()
        {
            OpenOrdersReport();
            word.Selection.TypeText("Dear ");
            ribbon.Menu("mnuDataMembers");
            ribbon.Click("Field-0-0");
            string before = Show(main.Document);
            user.Answer("Save Report to Server", "Save", "Letter");
            ribbon.Click("btnSaveToServer");
            // The server save finishes asynchronously, so the test waits until the definition's
            // path shows the server name.
            user.Wait(() => main.RdlFile.FilePath == "/Letter");

            main.Document.Close();
            user.Answer("Open Report from Server", "Open", "Letter");
            ribbon.Click("btnOpenFromServer");
            // The server open is asynchronous too. The definition is set only when it completes.
            user.Wait(() => main.RdlFile != null);
            Assert.Equal(before, Show(main.Document));
        }

        [Fact]
        public void Preview_PublishesTheReportAndOpensTheRendering_ClosePreviewEndsIt()
        {
            OpenOrdersReport();
            word.Selection.TypeText("Hello");
            // Cancelling the publish dialog stops the preview before it begins.
            user.Answer("Save Report to Server", "Cancel");
            ribbon.Click("btnShowPreview");
            Assert.False(main.IsPreviewing);

            user.Answer("Save Report to Server", "Save", "Letter");
            ribbon.Click("btnShowPreview");
            user.Wait(() => main.PreviewDocument != null);
            Assert.Equal("Hello", main.PreviewDocument.Content.Text);
            Assert.True(ribbon.Enabled("btnClosePreview"));
            // While previewing, saving to disk is disabled. Closing the preview enables it again.
            Assert.False(ribbon.Enabled("btnSaveToDisk"));

            ribbon.Click("btnClosePreview");
            Assert.Null(main.PreviewDocument);
            Assert.False(main.IsPreviewing);
            Assert.True(ribbon.Enabled("btnSaveToDisk"));
        }

        [Fact]
        public void DocumentClosedMonitor_RaisesOnceForEachClose_NotForACancelledOne()
        {
            // Here the monitor is tested alone on the constructor's document and one more.
            var monitor = new DocumentClosedMonitor(word);
            var closed = new List<string>();
            monitor.DocumentClosed += (s, e) => closed.Add(e.Name);
            bool cancel = true;
            // While cancel is true, every close is vetoed, so the monitor must not raise for it.
            word.DocumentBeforeClose += (Word.Document doc, ref bool c) => c = cancel;
            Word.Document first = word.Documents[1], second = word.Documents.Add();

            second.Close();
            // Activating the first document must not make the monitor report the vetoed close
            // either.
            first.Activate();
            Assert.Empty(closed);

            cancel = false;
            first.Close();
            second.Close();
            // Once closes go through, events arrive one per document, in close order.
            Assert.Equal(new[] { first.Name, second.Name }, closed);
        }

        [Fact]
        public void EveryCallbackTheRibbonAndItsMenusName_ExistsUnderThatName()
        {
            OpenOrdersReport();
            // Collects every callback attribute from the ribbon and from both dynamic menus. The
            // menus are opened after the report exists, so their items are present.
            var names = new[] { ribbon.CustomUI, ribbon.Menu("mnuDataMembers"), ribbon.Menu("mnuFormulas") }
                .SelectMany(x => x.DescendantsAndSelf()).SelectMany(e => e.Attributes())
                .Where(a => RibbonHost.CallbackAttributes.Contains(a.Name.LocalName)).ToList();
            // Confirms that the menus' callbacks are included in the check.
            Assert.Contains(names, a => a.Value == "ShowRepeatRegion");
            // onLoad is looked up with the IRibbonUI form of argument and every other callback
            // with the control form, as RibbonHost calls them. Any name that fails to resolve is
            // listed in the failure.
            Assert.Empty(names.Where(a => RibbonWindow.Callback(typeof(Ribbon1), a.Value, a.Name.LocalName == "onLoad") == null).Select(a => a.Value));
        }
    }
}
