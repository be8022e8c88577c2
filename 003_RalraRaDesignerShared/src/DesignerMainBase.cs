using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using log4net.Core;
using RalraRa.DesignerShared.Forms;
using RalraRa.DesignerShared.Rdl;
using RalraRa.DesignerShared.executionService;
using RalraRa.DesignerShared.ssrsService;
using ExecutionParameterValue = RalraRa.DesignerShared.executionService.ParameterValue;

namespace RalraRa.DesignerShared
{
    /// <summary>
    /// What both add-ins' main classes do alike: open a report from disk or the report server, save it to
    /// either, and render the server's report as a preview. The add-in holds its host's template and preview.
    /// </summary>
    public abstract class DesignerMainBase
    {
        private string downloadPath, publishPath;

        public RdlBaseFile RdlFile { get; protected set; }
        public ReportingService2005 SsrsService { get; private set; }
        public bool IsPreviewing { get; set; }

        public string ReportName
        {
            get { return RdlFile == null ? null : RdlFile.RdlFileName; }
        }

        /// <summary>The rendering the template is embedded under and the preview is rendered through.</summary>
        protected abstract string RenderingName { get; }

        /// <summary>The caption of the add-in's messages.</summary>
        protected abstract string ProductName { get; }

        /// <summary>The template's extensions in the order of the save dialog's filter.</summary>
        protected abstract IList<string> SupportedExtensions { get; }

        /// <summary>The extension of the template's present format.</summary>
        protected abstract string TemplateExtension { get; }

        /// <summary>Opens the embedded template (a new one when there is none) as the report's, marked saved.</summary>
        protected abstract void OpenTemplate(byte[] template, string name);

        /// <summary>Opens the rendered report as the preview.</summary>
        protected abstract void OpenPreview(byte[] rendered, string name);

        /// <summary>Saves the template to the path in the format of the extension.</summary>
        protected abstract void SaveTemplateAs(string path, string extension);

        protected abstract void MarkTemplateSaved();

        protected abstract void UpdateRibbon();

        protected enum Status { Clear, Opening, Downloading, Publishing, Published, GeneratingPreview }

        /// <summary>Shows what the add-in is doing on the host's status bar; by default nothing is shown.</summary>
        protected virtual void ShowStatus(Status status)
        {
        }

        /// <summary>The add-in's Startup: the report server address comes from the setting ReportServerUrl.</summary>
        public virtual void Startup()
        {
            SsrsService = new ReportingService2005 { Url = ServerUrl("ReportService2005.asmx") };
            SsrsService.GetReportDefinitionCompleted += SsrsService_GetReportDefinitionCompleted;
            SsrsService.CreateReportCompleted += SsrsService_CreateReportCompleted;
        }

        private static string ServerUrl(string service)
        {
            string url = ConfigurationManager.AppSettings["ReportServerUrl"] ?? "http://localhost/ReportServer";
            return url.TrimEnd('/') + "/" + service;
        }

        public void OpenRdl(string fileName)
        {
            ShowStatus(Status.Opening);
            RdlBaseFile rdl;
            try
            {
                rdl = RdlBaseFile.LoadRdlFile(fileName);
            }
            catch (XmlException)
            {
                ShowStatus(Status.Clear);
                MessageBox.Show("Selected file is not a valid rdl file!", ProductName);
                return;
            }
            LoadReport(rdl);
            RdlFile.OpenedFromDisk = true;
        }

        public void OpenRdlFromServerAsync(string reportFullPath)
        {
            ShowStatus(Status.Downloading);
            downloadPath = reportFullPath;
            SsrsService.GetReportDefinitionAsync(reportFullPath);
        }

        private void SsrsService_GetReportDefinitionCompleted(object sender, GetReportDefinitionCompletedEventArgs e)
        {
            ShowStatus(Status.Clear);
            if (e.Error != null)
            {
                Logger.DisplayAndLog(e.Error, Level.Error);
                return;
            }
            // The server path stands as the report's path, so preview renders that report.
            LoadReport(RdlBaseFile.LoadRdlFile(downloadPath, e.Result));
        }

        private void LoadReport(RdlBaseFile rdl)
        {
            OpenTemplate(rdl.GetEmbeddedFileBytes(RenderingName), rdl.RdlFileName);
            rdl.RdlSaved = true;
            RdlFile = rdl;
            ShowStatus(Status.Clear);
            UpdateRibbon();
        }

        /// <summary>Writes the bytes to a temporary file whose extension fits their content, and returns its path.</summary>
        protected static string WriteTemplateFile(byte[] bytes, string name, string binary, string macroContentType, string macro, string zip)
        {
            string extension = !FileUtilities.IsZipFile(bytes) ? binary
                : FileUtilities.IsBytesMacro(bytes, macroContentType) ? macro : zip;
            string path = FileUtilities.GetUniqueTempFilePath(name, extension);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>Embeds the template, saved in the format of the chosen filter entry, and writes the .rdl.</summary>
        public void SaveRdl(string fileName, int filterIndex)
        {
            RdlFile.FilePath = fileName;
            EmbedTemplate(SupportedExtensions[filterIndex - 1], ReportName);
            RdlFile.Save(fileName);
            RdlFile.OpenedFromDisk = true;
            MarkTemplateSaved();
            UpdateRibbon();
        }

        private void EmbedTemplate(string extension, string name)
        {
            string path = FileUtilities.GetUniqueTempFilePath(name, extension);
            SaveTemplateAs(path, extension);
            RdlFile.SetEmbeddedFileBytes(File.ReadAllBytes(path), RenderingName);
        }

        public void SaveRdlToServerAsync(string reportName, string reportPath)
        {
            ShowStatus(Status.Publishing);
            EmbedTemplate(TemplateExtension, reportName);
            publishPath = "/" + (reportPath.Trim('/') + "/" + reportName).Trim('/');
            SsrsService.CreateReportAsync(reportName, reportPath, true, RdlFile.Bytes, null);
        }

        private void SsrsService_CreateReportCompleted(object sender, CreateReportCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ShowStatus(Status.Clear);
                IsPreviewing = false;
                Logger.DisplayAndLog(e.Error, Level.Error);
                return;
            }
            if (e.Result != null)
            {
                Logger.DisplayAndLog(e.Result, Level.Warn);
            }
            string serverPath = publishPath;
            ShowStatus(Status.Published);
            // The report now stands as the server's copy.
            RdlFile.FilePath = serverPath;
            RdlFile.OpenedFromDisk = false;
            RdlFile.RdlSaved = true;
            MarkTemplateSaved();
            if (IsPreviewing)
            {
                PreviewRdl(serverPath);
            }
            UpdateRibbon();
        }

        /// <summary>Renders the server report through the add-in's rendering and opens the result as the preview.</summary>
        public void PreviewRdl(string reportPath)
        {
            ShowStatus(Status.GeneratingPreview);
            try
            {
                ReportParameter[] parameters = SsrsService.GetReportParameters(reportPath, null, true, null, null);
                ExecutionParameterValue[] values = null;
                if (parameters != null && parameters.Length > 0)
                {
                    values = PromptParameters(parameters, reportPath);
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
                executionService.Warning[] warnings;
                string[] streamIds;
                byte[] result = execution.Render(RenderingName, null, out extension, out mimeType, out encoding, out warnings, out streamIds);
                OpenPreview(result, ReportName + "_Preview");
                IsPreviewing = true;
            }
            catch (Exception e)
            {
                IsPreviewing = false;
                Logger.DisplayAndLog(e, Level.Error);
            }
            finally
            {
                ShowStatus(Status.Clear);
                UpdateRibbon();
            }
        }

        /// <summary>Asks for the report's parameters in the WPF window (kept apart, so it is compiled only when
        /// needed); null when the user cancels.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ExecutionParameterValue[] PromptParameters(ReportParameter[] parameters, string reportPath)
        {
            var dialog = new WpfParameterDialog(SsrsService, parameters, reportPath);
            return dialog.ShowDialog() == true ? dialog.ExecutionParameters : null;
        }
    }
}
