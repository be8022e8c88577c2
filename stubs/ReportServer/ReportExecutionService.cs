// Stands in for the web-service proxy of the report server's rendering (ReportExecution2005.asmx).
// Rendering is plain: a report renders to the template file it carries for the asked rendering
// extension (the base64 custom property of that name), as the designer stored it; the data are
// not merged in.
using System;
using System.Linq;
using System.Xml.Linq;

namespace RalraRa.DesignerShared.executionService
{
    public class ParameterValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Label { get; set; }
    }

    public class Warning
    {
    }

    public class ExecutionInfo
    {
        public string ReportPath { get; set; }
    }

    public class ReportExecutionService
    {
        private ExecutionInfo _execution;

        public ReportExecutionService()
        {
            Url = "http://localhost/ReportServer/ReportExecution2005.asmx";
        }

        public string Url { get; set; }

        public ExecutionInfo LoadReport(string Report, string HistoryID)
        {
            ReportFolder.FileOf(Report);
            _execution = new ExecutionInfo { ReportPath = Report };
            return _execution;
        }

        public ExecutionInfo SetExecutionParameters(ParameterValue[] Parameters, string ParameterLanguage)
        {
            return Loaded();
        }

        public byte[] Render(string Format, string DeviceInfo, out string Extension, out string MimeType, out string Encoding, out Warning[] Warnings, out string[] StreamIds)
        {
            XDocument rdl = XDocument.Load(ReportFolder.FileOf(Loaded().ReportPath));
            var template = rdl.Root.Elements().Where(e => e.Name.LocalName == "CustomProperties").Elements()
                .FirstOrDefault(p => p.Elements().Any(n => n.Name.LocalName == "Name" && n.Value == Format));
            // the 2003 schema keeps it in <Custom Application="...">
            var value = template != null
                ? template.Elements().First(n => n.Name.LocalName == "Value")
                : rdl.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Custom" && (string)e.Attribute("Application") == Format);
            if (value == null)
                throw new ReportServerException("The report '" + _execution.ReportPath + "' holds no template for the rendering extension '" + Format + "'.");

            Extension = "";
            MimeType = "application/octet-stream";
            Encoding = null;
            Warnings = null;
            StreamIds = new string[0];
            return Convert.FromBase64String(value.Value);
        }

        private ExecutionInfo Loaded()
        {
            if (_execution == null)
                throw new ReportServerException("LoadReport must be called before this call.");
            return _execution;
        }
    }
}
