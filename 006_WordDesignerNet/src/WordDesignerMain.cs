using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using log4net.Core;
using Microsoft.Office.Core;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Rdl;
using RalraRa.DesignerShared.executionService;
using RalraRa.DesignerShared.ssrsService;
using Word = Microsoft.Office.Interop.Word;

namespace WordDesigner.Net
{
    /// <summary>
    /// The Word add-in: the host creates it with its Application, calls Startup and asks it for the ribbon.
    /// It holds the open report and the document that is its template.
    /// </summary>
    public partial class WordDesignerMain : IDesignerMain
    {
        private Ribbon1 ribbon;
        private DocumentClosedMonitor documentClosedMonitor;
        private string downloadPath, publishPath;

        public WordDesignerMain(Word.Application application)
        {
            Application = application;
        }

        public Word.Application Application { get; private set; }
        public RdlBaseFile RdlFile { get; private set; }
        public Word.Document Document { get; private set; }
        public Word.Document PreviewDocument { get; private set; }
        public ReportingService2005 SsrsService { get; private set; }
        public bool IsPreviewing { get; set; }

        public string ReportName
        {
            get { return RdlFile == null ? null : RdlFile.RdlFileName; }
        }

        public string ImportFilter
        {
            get { return WordConstants.ImportFilter; }
        }

        /// <summary>The add-in's Startup: the report server address comes from the setting ReportServerUrl.</summary>
        public void Startup()
        {
            Globals.WordDesignerMain = this;
            SsrsService = new ReportingService2005 { Url = ServerUrl("ReportService2005.asmx") };
            SsrsService.GetReportDefinitionCompleted += SsrsService_GetReportDefinitionCompleted;
            SsrsService.CreateReportCompleted += SsrsService_CreateReportCompleted;
            documentClosedMonitor = new DocumentClosedMonitor(Application);
            documentClosedMonitor.DocumentClosed += DocumentClosedMonitor_DocumentClosed;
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

        public void OpenRdl(string fileName)
        {
            RdlBaseFile rdl;
            try
            {
                rdl = RdlBaseFile.LoadRdlFile(fileName);
            }
            catch (XmlException)
            {
                MessageBox.Show("Selected file is not a valid rdl file!", "WordDesigner.Net");
                return;
            }
            LoadReport(rdl);
            RdlFile.OpenedFromDisk = true;
        }

        public void OpenRdlFromServerAsync(string reportFullPath)
        {
            downloadPath = reportFullPath;
            SsrsService.GetReportDefinitionAsync(reportFullPath);
        }

        private void SsrsService_GetReportDefinitionCompleted(object sender, GetReportDefinitionCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.DisplayAndLog(e.Error, Level.Error);
                return;
            }
            // The server path stands as the report's path, so preview renders that report.
            LoadReport(RdlBaseFile.LoadRdlFile(downloadPath, e.Result));
        }

        /// <summary>Opens the report's embedded document (or a new one) as the report's template.</summary>
        private void LoadReport(RdlBaseFile rdl)
        {
            byte[] template = rdl.GetEmbeddedFileBytes(WordConstants.RenderingName);
            Document = template == null ? Application.Documents.Add() : OpenDocumentBytes(template, rdl.RdlFileName);
            Document.Saved = true;
            rdl.RdlSaved = true;
            RdlFile = rdl;
            UpdateRibbon();
        }

        private Word.Document OpenDocumentBytes(byte[] bytes, string name)
        {
            string extension = !FileUtilities.IsZipFile(bytes) ? WordConstants.Extensions.Doc
                : FileUtilities.IsBytesMacro(bytes, WordConstants.WDMacroContType) ? WordConstants.Extensions.Docm : WordConstants.Extensions.Docx;
            string path = FileUtilities.GetUniqueTempFilePath(name, extension);
            File.WriteAllBytes(path, bytes);
            return Application.Documents.Open(path);
        }

        /// <summary>Takes a Word document as the report's template; a new report is made when none is open.</summary>
        public void ImportFile(string fileName)
        {
            RdlBaseFile rdl = RdlFile ?? RdlBaseFile.CreateRdlFile();
            Word.Document previous = Document;
            Document = null;
            if (previous != null)
            {
                previous.Close(false);
            }
            Document = Application.Documents.Open(fileName);
            Document.Saved = false;
            RdlFile = rdl;
            UpdateRibbon();
        }

        /// <summary>Embeds the document, saved in the format of the chosen filter entry, and writes the .rdl.</summary>
        public void SaveRdl(string fileName, int filterIndex)
        {
            EmbedDocument(WordConstants.Extensions.SupportedExtensions[filterIndex - 1]);
            RdlFile.Save(fileName);
            RdlFile.OpenedFromDisk = true;
            Document.Saved = true;
            UpdateRibbon();
        }

        private void EmbedDocument(string extension)
        {
            string path = FileUtilities.GetUniqueTempFilePath(ReportName, extension);
            Document.SaveAs2(path, WordConstants.Extensions.GetFileFormatByExtension(extension));
            RdlFile.SetEmbeddedFileBytes(File.ReadAllBytes(path), WordConstants.RenderingName);
        }

        public void SaveRdlToServerAsync(string reportName, string reportPath)
        {
            EmbedDocument(WordConstants.Extensions.GetExtensionByFileFormat((Word.WdSaveFormat)Document.SaveFormat));
            publishPath = "/" + (reportPath.Trim('/') + "/" + reportName).Trim('/');
            SsrsService.CreateReportAsync(reportName, reportPath, true, RdlFile.Bytes, null);
        }

        private void SsrsService_CreateReportCompleted(object sender, CreateReportCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                IsPreviewing = false;
                Logger.DisplayAndLog(e.Error, Level.Error);
                return;
            }
            if (e.Result != null)
            {
                Logger.DisplayAndLog(e.Result, Level.Warn);
            }
            // The report now stands as the server's copy.
            RdlFile.FilePath = publishPath;
            RdlFile.OpenedFromDisk = false;
            RdlFile.RdlSaved = true;
            Document.Saved = true;
            if (IsPreviewing)
            {
                PreviewRdl(publishPath);
            }
            UpdateRibbon();
        }

        /// <summary>Renders the server report through the Word rendering and opens the result as the preview.</summary>
        public void PreviewRdl(string reportPath)
        {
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
                byte[] result = execution.Render(WordConstants.RenderingName, null, out extension, out mimeType, out encoding, out warnings, out streamIds);
                PreviewDocument = OpenDocumentBytes(result, ReportName + "_Preview");
                IsPreviewing = true;
            }
            catch (Exception e)
            {
                IsPreviewing = false;
                Logger.DisplayAndLog(e, Level.Error);
            }
            finally
            {
                UpdateRibbon();
            }
        }

        /// <summary>Asks for the report's parameters; values stay null when the user cancels.</summary>
        partial void PromptParameters(ReportParameter[] parameters, string reportPath, ref RalraRa.DesignerShared.executionService.ParameterValue[] values);

        private void DocumentClosedMonitor_DocumentClosed(object sender, DocumentClosedEventArgs e)
        {
            if (PreviewDocument != null && PreviewDocument.Name == e.Name)
            {
                PreviewDocument = null;
                IsPreviewing = false;
            }
            else if (Document != null && Document.Name == e.Name)
            {
                // Closing the template document closes the report.
                Document = null;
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
