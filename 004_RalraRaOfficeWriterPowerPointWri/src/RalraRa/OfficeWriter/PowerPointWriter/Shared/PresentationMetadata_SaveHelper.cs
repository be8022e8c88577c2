using System.IO;
using System.Web;

namespace RalraRa.OfficeWriter.PowerPointWriter.Shared
{
    /// <summary>What PresentationMetadata_SaveHelper sends to an HttpResponse.</summary>
    internal interface IPresentationSource
    {
        void Save(Stream stream);
    }

    internal static class PresentationMetadata_SaveHelper
    {
        /// <summary>
        /// Sends the presentation as the whole response: a download when displayPrompt is set,
        /// else for the browser to open. The page's own output is suppressed.
        /// </summary>
        internal static void SaveToHttpResponse(IPresentationSource document, HttpResponse response, bool displayPrompt, string fileName, string extension)
        {
            response.Clear();
            response.ContentType = extension == ".pptm"
                ? "application/vnd.ms-powerpoint.presentation.macroEnabled.12"
                : "application/vnd.openxmlformats-officedocument.presentationml.presentation";
            response.AddHeader("Content-Disposition", (displayPrompt ? "attachment" : "inline") + ";filename=\"" + fileName + "\"");
            document.Save(response.OutputStream);
            response.Flush();
            response.SuppressContent = true;
            if (HttpContext.Current != null)
                HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }
}
