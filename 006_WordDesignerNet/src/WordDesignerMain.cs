/*
 * Connects the shared report designer base to Word: it holds the host's Application, the template
 * Document that belongs to the open report and an optional preview document. Startup registers the
 * add-in in Globals, runs the base startup and then watches Word for closed documents. Template
 * and preview bytes go through the base's WriteTemplateFile to a path that Word opens. Close
 * events clear whichever document matches by name, and closing the template also drops RdlFile.
 * Every close then refreshes the ribbon, which does nothing until CreateRibbonExtensibilityObject
 * has built it.
 */
using System.Collections.Generic;
using Microsoft.Office.Core;
using RalraRa.DesignerShared;
using RalraRa.DesignerShared.Rdl;
using Word = Microsoft.Office.Interop.Word;

namespace WordDesigner.Net
{
    /// <summary>
    /// The Word add-in: the host creates it with its Application, calls Startup and asks it for the ribbon.
    /// It holds the open report and the document that is its template.
    /// </summary>
    public class WordDesignerMain : DesignerMainBase, IDesignerMain
    {
        /// <summary>
        /// Null until CreateRibbonExtensibilityObject runs; UpdateRibbon skips refreshes while it
        /// is null.
        /// </summary>
        private Ribbon1 ribbon;
        /// <summary>
        /// Created in Startup; its DocumentClosed event drives the clearing of Document,
        /// PreviewDocument and the report.
        /// </summary>
        private DocumentClosedMonitor documentClosedMonitor;

        public WordDesignerMain(Word.Application application)
        {
            Application = application;
        }

        public Word.Application Application { get; private set; }
        /// <summary>
        /// Null when no report is open, and briefly during ImportFile while the old template
        /// closes.
        /// </summary>
        public Word.Document Document { get; private set; }
        public Word.Document PreviewDocument { get; private set; }

        public string ImportFilter
        {
            get { return WordConstants.ImportFilter; }
        }

        protected override string RenderingName
        {
            get { return WordConstants.RenderingName; }
        }

        protected override string ProductName
        {
            get { return "WordDesigner.Net"; }
        }

        protected override IList<string> SupportedExtensions
        {
            get { return WordConstants.Extensions.SupportedExtensions; }
        }

        protected override string TemplateExtension
        {
            // Reads the open template's save format, so it needs Document to be non-null.
            get { return WordConstants.Extensions.GetExtensionByFileFormat((Word.WdSaveFormat)Document.SaveFormat); }
        }

        public override void Startup()
        {
            // Set before base.Startup, so anything that reaches the add-in through Globals during
            // that call already finds it.
            Globals.WordDesignerMain = this;
            base.Startup();
            documentClosedMonitor = new DocumentClosedMonitor(Application);
            documentClosedMonitor.DocumentClosed += DocumentClosedMonitor_DocumentClosed;
        }

        public IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            // Kept in the field as well as returned, so UpdateRibbon can refresh the ribbon the
            // host was given.
            return ribbon = new Ribbon1();
        }

        /// <summary>Opens the report's embedded document (or a new one) as the report's template.</summary>
        protected override void OpenTemplate(byte[] template, string name)
        {
            // A null template gives a blank new document; marking it saved keeps a freshly opened
            // template from counting as an unsaved change.
            Document = template == null ? Application.Documents.Add() : OpenDocumentBytes(template, name);
            Document.Saved = true;
        }

        protected override void OpenPreview(byte[] rendered, string name)
        {
            PreviewDocument = OpenDocumentBytes(rendered, name);
        }

        private Word.Document OpenDocumentBytes(byte[] bytes, string name)
        {
            // Documents.Open takes a file name, so the bytes are first written out and the
            // returned path is opened.
            return Application.Documents.Open(WriteTemplateFile(bytes, name, WordConstants.Extensions.Doc,
                WordConstants.WDMacroContType, WordConstants.Extensions.Docm, WordConstants.Extensions.Docx));
        }

        /// <summary>Takes a Word document as the report's template; a new report is made when none is open.</summary>
        public void ImportFile(string fileName)
        {
            // Keeps the open report, or creates a new one, before anything is closed.
            RdlBaseFile rdl = RdlFile ?? RdlBaseFile.CreateRdlFile();
            Word.Document previous = Document;
            // Cleared first, so if the monitor reports the old document's close, the handler finds
            // no template to match and leaves RdlFile alone; RdlFile is assigned again below
            // anyway.
            Document = null;
            if (previous != null)
            {
                // False discards unsaved changes in the old template.
                previous.Close(false);
            }
            Document = Application.Documents.Open(fileName);
            // Marks the imported document as changed, so the new template reads as not yet saved.
            Document.Saved = false;
            RdlFile = rdl;
            UpdateRibbon();
        }

        protected override void SaveTemplateAs(string path, string extension)
        {
            Document.SaveAs2(path, WordConstants.Extensions.GetFileFormatByExtension(extension));
        }

        protected override void MarkTemplateSaved()
        {
            Document.Saved = true;
        }

        private void DocumentClosedMonitor_DocumentClosed(object sender, DocumentClosedEventArgs e)
        {
            // The preview is tested first, so closing a previewed document only ends previewing
            // and leaves the template and report open.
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
            // Runs on every close, including documents unrelated to the report.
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
