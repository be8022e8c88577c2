/*
 * Adapts the shared report designer to Excel. It opens byte arrays as workbooks, saves the
 * template workbook in the format of a chosen extension, and writes progress text to Excel's
 * status bar. Workbook and the base's RdlFile together are the open report: CreateRdl and
 * ImportWorkbook set both, while a template close clears both. Startup registers the object in
 * Globals, runs the base's setup and then attaches the close monitor whose handler tracks the
 * template and the preview. The host creates the ribbon separately, and every state change ends
 * with UpdateRibbon.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ExcelDesigner.Net.Properties;
using ExcelDesigner.Net.Ribbon;
using Microsoft.Office.Core;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Rdl;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelDesigner.Net
{
    /// <summary>
    /// The Excel add-in: the host creates it with its Application, calls Startup and asks it for the ribbon.
    /// It holds the open report and the workbook that is its template.
    /// </summary>
    public class ExcelDesignerMain : DesignerMainBase, IDesignerMain
    {
        /// <summary>
        /// Stays null until the host asks for the ribbon, so UpdateRibbon calls made before then do
        /// nothing.
        /// </summary>
        private Ribbon1 ribbon;
        private WorkbookClosedMonitor workbookClosedMonitor;

        public ExcelDesignerMain(Excel.Application application)
        {
            Application = application;
        }

        public Excel.Application Application { get; private set; }
        public Excel.Workbook Workbook { get; private set; }
        public Excel.Workbook PreviewWorkbook { get; set; }

        /// <summary>Excel is not ready while a cell is being edited.</summary>
        public bool InEditMode
        {
            get { return !Application.Ready; }
        }

        public string ImportFilter
        {
            get { return "Excel files (*.xls, *.xlsx, *.xlsm)|*.xls;*.xlsx;*.xlsm"; }
        }

        protected override string RenderingName
        {
            get { return ExcelConstants.RenderingName; }
        }

        protected override string ProductName
        {
            get { return Resources.ProductName; }
        }

        protected override IList<string> SupportedExtensions
        {
            get { return ExcelConstants.Extensions.SupportedExtensions; }
        }

        protected override string TemplateExtension
        {
            // Reads the open template's FileFormat, so publishing keeps the workbook's present
            // format; it needs a non-null Workbook.
            get { return ExcelConstants.Extensions.GetExtensionByFileFormat(Workbook.FileFormat); }
        }

        public override void Startup()
        {
            // Globals already holds this object while the base's Startup runs.
            Globals.ExcelDesignerMain = this;
            base.Startup();
            // The monitor's event reaches WorkbookClosedMonitor_WorkbookClosed, which matches the
            // closed workbook's name against the preview and the template.
            workbookClosedMonitor = new WorkbookClosedMonitor(Application);
            workbookClosedMonitor.WorkbookClosed += WorkbookClosedMonitor_WorkbookClosed;
        }

        public IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return ribbon = new Ribbon1();
        }

        public void CreateRdl()
        {
            // The active workbook becomes the template, or a new blank one when none is open.
            Workbook = Application.ActiveWorkbook ?? Application.Workbooks.Add();
            RdlFile = RdlBaseFile.CreateRdlFile();
            UpdateRibbon();
        }

        /// <summary>Opens the report's embedded workbook (or a new one) as the report's template.</summary>
        protected override void OpenTemplate(byte[] template, string name)
        {
            // A report without embedded bytes gets a blank workbook. Marking it saved means that
            // only later edits make ImportWorkbook warn.
            Workbook = template == null ? Application.Workbooks.Add() : OpenWorkbookBytes(template, name);
            Workbook.Saved = true;
        }

        protected override void OpenPreview(byte[] rendered, string name)
        {
            PreviewWorkbook = OpenWorkbookBytes(rendered, name);
        }

        private Excel.Workbook OpenWorkbookBytes(byte[] bytes, string name)
        {
            // The temporary file's extension comes from the bytes: non-zip content gets Xls, zip
            // content with the macro content type gets Xlsm, and any other zip gets Xlsx.
            return Application.Workbooks.Open(WriteTemplateFile(bytes, name, ExcelConstants.Extensions.Xls,
                ExcelConstants.XLMacroContType, ExcelConstants.Extensions.Xlsm, ExcelConstants.Extensions.Xlsx));
        }

        public void ImportWorkbook(string fileName)
        {
            // The question is asked only when an open template has unsaved changes; any answer
            // other than Yes leaves everything as it was.
            if (Workbook != null && !Workbook.Saved &&
                MessageBox.Show(Resources.ImportWarning, Resources.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The current report is kept, or a new one is started, so an import replaces only the
            // template workbook.
            RdlBaseFile rdl = RdlFile ?? RdlBaseFile.CreateRdlFile();
            Excel.Workbook previous = Workbook;
            // Workbook is cleared before the close, so a close report for the previous workbook
            // cannot match Workbook in the close handler and drop the report.
            Workbook = null;
            if (previous != null)
            {
                previous.Close(false);
            }
            Workbook = Application.Workbooks.Open(fileName);
            // The imported workbook counts as an unsaved change, so a second import asks first.
            Workbook.Saved = false;
            RdlFile = rdl;
            UpdateRibbon();
        }

        public void ImportFile(string fileName)
        {
            // Any imported file is opened as a workbook.
            ImportWorkbook(fileName);
        }

        protected override void SaveTemplateAs(string path, string extension)
        {
            // The extension decides the saved format. For example, SaveRdl with filter index 2
            // passes SupportedExtensions[1].
            Workbook.SaveAs(path, ExcelConstants.Extensions.GetFileFormatByExtension(extension));
        }

        protected override void MarkTemplateSaved()
        {
            Workbook.Saved = true;
        }

        protected override void ShowStatus(Status status)
        {
            // Status.Clear and any other value fall to the default, where false hands the status
            // bar back to Excel.
            switch (status)
            {
                case Status.Opening: Application.StatusBar = Resources.OpeningRdl; break;
                case Status.Downloading: Application.StatusBar = Resources.Downloading; break;
                case Status.Publishing: Application.StatusBar = Resources.PublishingToServer; break;
                case Status.Published: Application.StatusBar = Resources.PublishingToServer + " " + Resources.PublishSuccessful; break;
                case Status.GeneratingPreview: Application.StatusBar = Resources.GeneratingPreview; break;
                default: Application.StatusBar = false; break;
            }
        }

        private void WorkbookClosedMonitor_WorkbookClosed(object sender, WorkbookClosedEventArgs e)
        {
            // The preview is checked before the template. Clearing IsPreviewing here stops a later
            // publish from rendering the preview again.
            if (PreviewWorkbook != null && PreviewWorkbook.Name == e.Name)
            {
                PreviewWorkbook = null;
                IsPreviewing = false;
            }
            else if (Workbook != null && Workbook.Name == e.Name)
            {
                // Closing the template workbook closes the report.
                Workbook = null;
                RdlFile = null;
            }
            // The ribbon is refreshed after every close, including workbooks that are neither the
            // template nor the preview.
            UpdateRibbon();
        }

        protected override void UpdateRibbon()
        {
            if (ribbon != null)
            {
                ribbon.Update();
            }
        }
    }
}
