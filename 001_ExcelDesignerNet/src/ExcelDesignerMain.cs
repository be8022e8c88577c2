using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ExcelDesigner.Net.Properties;
using ExcelDesigner.Net.Ribbon;
using log4net.Core;
using Microsoft.Office.Core;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Rdl;
using RalraRa.DesignerShared.executionService;
using RalraRa.DesignerShared.ssrsService;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelDesigner.Net
{
    /// <summary>
    /// The Excel add-in: the host creates it with its Application, calls Startup and asks it for the ribbon.
    /// It holds the open report and the workbook that is its template.
    /// </summary>
    public partial class ExcelDesignerMain : IDesignerMain
    {
        private Ribbon1 ribbon;
        private WorkbookClosedMonitor workbookClosedMonitor;
        private string downloadPath, publishPath;

        public ExcelDesignerMain(Excel.Application application)
        {
            Application = application;
        }

        public Excel.Application Application { get; private set; }
        public RdlBaseFile RdlFile { get; private set; }
        public Excel.Workbook Workbook { get; private set; }
        public Excel.Workbook PreviewWorkbook { get; set; }
        public ReportingService2005 SsrsService { get; private set; }
        public bool IsPreviewing { get; set; }

        /// <summary>Excel is not ready while a cell is being edited.</summary>
        public bool InEditMode
        {
            get { return !Application.Ready; }
        }

        public string ReportName
        {
            get { return RdlFile == null ? null : RdlFile.RdlFileName; }
        }

        public string ImportFilter
        {
            get { return "Excel files (*.xls, *.xlsx, *.xlsm)|*.xls;*.xlsx;*.xlsm"; }
        }

        /// <summary>The add-in's Startup: the report server address comes from the setting ReportServerUrl.</summary>
        public void Startup()
        {
            Globals.ExcelDesignerMain = this;
            SsrsService = new ReportingService2005 { Url = ServerUrl("ReportService2005.asmx") };
            SsrsService.GetReportDefinitionCompleted += SsrsService_GetReportDefinitionCompleted;
            SsrsService.CreateReportCompleted += SsrsService_CreateReportCompleted;
            workbookClosedMonitor = new WorkbookClosedMonitor(Application);
            workbookClosedMonitor.WorkbookClosed += WorkbookClosedMonitor_WorkbookClosed;
        }

        public IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return ribbon = new Ribbon1();
        }

        private static string ServerUrl(string service)
        {
            string url = ConfigurationManager.AppSettings["ReportServerUrl"] ?? "http://localhost/ReportServer";
            return url.TrimEnd('/') + "/" + service;
        }

        public void CreateRdl()
        {
            Workbook = Application.ActiveWorkbook ?? Application.Workbooks.Add();
            RdlFile = RdlBaseFile.CreateRdlFile();
            UpdateRibbon();
        }

        public void OpenRdl(string fileName)
        {
            Application.StatusBar = Resources.OpeningRdl;
            RdlBaseFile rdl;
            try
            {
                rdl = RdlBaseFile.LoadRdlFile(fileName);
            }
            catch (XmlException)
            {
                Application.StatusBar = false;
                MessageBox.Show(Resources.InvalidRdlError, Resources.ProductName);
                return;
            }
            LoadReport(rdl);
            RdlFile.OpenedFromDisk = true;
        }

        public void OpenRdlFromServerAsync(string reportFullPath)
        {
            Application.StatusBar = Resources.Downloading;
            downloadPath = reportFullPath;
            SsrsService.GetReportDefinitionAsync(reportFullPath);
        }

        private void SsrsService_GetReportDefinitionCompleted(object sender, GetReportDefinitionCompletedEventArgs e)
        {
            Application.StatusBar = false;
            if (e.Error != null)
            {
                Logger.DisplayAndLog(e.Error, Level.Error);
                return;
            }
            // The server path stands as the report's path, so preview renders that report.
            LoadReport(RdlBaseFile.LoadRdlFile(downloadPath, e.Result));
        }

        /// <summary>Opens the report's embedded workbook (or a new one) as the report's template.</summary>
        private void LoadReport(RdlBaseFile rdl)
        {
            byte[] template = rdl.GetEmbeddedFileBytes(ExcelConstants.RenderingName);
            Workbook = template == null ? Application.Workbooks.Add() : OpenWorkbookBytes(template, rdl.RdlFileName);
            Workbook.Saved = true;
            rdl.RdlSaved = true;
            RdlFile = rdl;
            Application.StatusBar = false;
            UpdateRibbon();
        }

        private Excel.Workbook OpenWorkbookBytes(byte[] bytes, string name)
        {
            string extension = !FileUtilities.IsZipFile(bytes) ? ExcelConstants.Extensions.Xls
                : FileUtilities.IsBytesMacro(bytes, ExcelConstants.XLMacroContType) ? ExcelConstants.Extensions.Xlsm : ExcelConstants.Extensions.Xlsx;
            string path = FileUtilities.GetUniqueTempFilePath(name, extension);
            File.WriteAllBytes(path, bytes);
            return Application.Workbooks.Open(path);
        }

        public void ImportWorkbook(string fileName)
        {
            if (Workbook != null && !Workbook.Saved &&
                MessageBox.Show(Resources.ImportWarning, Resources.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            RdlBaseFile rdl = RdlFile ?? RdlBaseFile.CreateRdlFile();
            Excel.Workbook previous = Workbook;
            Workbook = null;
            if (previous != null)
            {
                previous.Close(false);
            }
            Workbook = Application.Workbooks.Open(fileName);
            Workbook.Saved = false;
            RdlFile = rdl;
            UpdateRibbon();
        }

        public void ImportFile(string fileName)
        {
            ImportWorkbook(fileName);
        }

        /// <summary>Embeds the workbook, saved in the format of the chosen filter entry, and writes the .rdl.</summary>
        public void SaveRdl(string fileName, int filterIndex)
        {
            EmbedWorkbook(ExcelConstants.Extensions.SupportedExtensions[filterIndex - 1]);
            RdlFile.Save(fileName);
            RdlFile.OpenedFromDisk = true;
            Workbook.Saved = true;
            UpdateRibbon();
        }

        private void EmbedWorkbook(string extension)
        {
            string path = FileUtilities.GetUniqueTempFilePath(ReportName, extension);
            Workbook.SaveAs(path, ExcelConstants.Extensions.GetFileFormatByExtension(extension));
            RdlFile.SetEmbeddedFileBytes(File.ReadAllBytes(path), ExcelConstants.RenderingName);
        }

        public void SaveRdlToServerAsync(string reportName, string reportPath)
        {
            Application.StatusBar = Resources.PublishingToServer;
            EmbedWorkbook(ExcelConstants.Extensions.GetExtensionByFileFormat(Workbook.FileFormat));
            publishPath = "/" + (reportPath.Trim('/') + "/" + reportName).Trim('/');
            SsrsService.CreateReportAsync(reportName, reportPath, true, RdlFile.Bytes, null);
        }

        private void SsrsService_CreateReportCompleted(object sender, CreateReportCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Application.StatusBar = false;
                IsPreviewing = false;
                Logger.DisplayAndLog(e.Error, Level.Error);
                return;
            }
            if (e.Result != null)
            {
                Logger.DisplayAndLog(e.Result, Level.Warn);
            }
            string serverPath = publishPath;
            Application.StatusBar = Resources.PublishingToServer + " " + Resources.PublishSuccessful;
            // The report now stands as the server's copy.
            RdlFile.FilePath = serverPath;
            RdlFile.OpenedFromDisk = false;
            RdlFile.RdlSaved = true;
            Workbook.Saved = true;
            if (IsPreviewing)
            {
                PreviewRdl(serverPath);
            }
            UpdateRibbon();
        }

        /// <summary>Renders the server report through the Excel rendering and opens the result as the preview.</summary>
        public void PreviewRdl(string reportPath)
        {
            Application.StatusBar = Resources.GeneratingPreview;
            try
            {
                ReportParameter[] parameters = SsrsService.GetReportParameters(reportPath, null, true, null, null);
                RalraRa.DesignerShared.executionService.ParameterValue[] values = null;
                if (parameters != null && parameters.Length > 0)
                {
                    PromptParameters(parameters, reportPath, ref values);
                    if (values == null)
                    {
                        IsPreviewing = false;
                        return;
                    }
                }
                var execution = new ReportExecutionService { Url = ServerUrl("ReportExecution2005.asmx") };
                execution.LoadReport(reportPath, null);
                if (values != null)
                {
                    execution.SetExecutionParameters(values, "en-us");
                }
                string extension, mimeType, encoding;
                RalraRa.DesignerShared.executionService.Warning[] warnings;
                string[] streamIds;
                byte[] result = execution.Render(ExcelConstants.RenderingName, null, out extension, out mimeType, out encoding, out warnings, out streamIds);
                PreviewWorkbook = OpenWorkbookBytes(result, ReportName + "_Preview");
                IsPreviewing = true;
            }
            catch (Exception e)
            {
                IsPreviewing = false;
                Logger.DisplayAndLog(e, Level.Error);
            }
            finally
            {
                Application.StatusBar = false;
                UpdateRibbon();
            }
        }

        /// <summary>Asks for the report's parameters; values stay null when the user cancels.</summary>
        partial void PromptParameters(ReportParameter[] parameters, string reportPath, ref RalraRa.DesignerShared.executionService.ParameterValue[] values);

        private void WorkbookClosedMonitor_WorkbookClosed(object sender, WorkbookClosedEventArgs e)
        {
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
            UpdateRibbon();
        }

        private void UpdateRibbon()
        {
            if (ribbon != null)
            {
                ribbon.Update();
            }
        }
    }
}
