using RalraRa.DesignerShared.Rdl;

namespace RalraRa.DesignerShared
{
    /// <summary>
    /// The add-in's main class as the shared ribbon sees it: the open report, the report server and
    /// the open, import and save jobs.
    /// </summary>
    public interface IDesignerMain
    {
        RdlBaseFile RdlFile { get; }

        ssrsService.ReportingService2005 SsrsService { get; }

        bool IsPreviewing { get; set; }

        string ImportFilter { get; }

        string ReportName { get; }

        void OpenRdl(string fileName);

        void OpenRdlFromServerAsync(string reportFullPath);

        void ImportFile(string fileName);

        void SaveRdlToServerAsync(string reportName, string reportPath);

        void SaveRdl(string fileName, int filterIndex);
    }
}
