// Stands in for the report server's catalog store: the server keeps each report as an .rdl file
// under one folder. The folder is named by the environment variable REPORT_SERVER_FOLDER, else it
// is "ReportServer" under the temp folder.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RalraRa.DesignerShared
{
    internal static class ReportFolder
    {
        internal const string Extension = ".rdl";

        internal static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("REPORT_SERVER_FOLDER");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Path.GetTempPath(), "ReportServer");
                Directory.CreateDirectory(root);
                return root;
            }
        }

        /// <summary>Server path "/A/B" → folder Root/A/B.</summary>
        internal static string FolderOf(string itemPath)
        {
            string relative = (itemPath ?? "").Trim('/').Replace('/', Path.DirectorySeparatorChar);
            if (relative.Split(Path.DirectorySeparatorChar).Contains(".."))
                throw new ArgumentException("The path of the item is not valid: " + itemPath);
            return relative.Length == 0 ? Root : Path.Combine(Root, relative);
        }

        /// <summary>Server path "/A/Report" → file Root/A/Report.rdl.</summary>
        internal static string FileOf(string reportPath)
        {
            string file = FolderOf(reportPath) + Extension;
            if (!File.Exists(file))
                throw new ReportServerException("The item '" + reportPath + "' cannot be found.");
            return file;
        }

        internal static string Join(string parent, string name)
        {
            return "/" + ((parent ?? "").Trim('/') + "/" + name).Trim('/');
        }

        /// <summary>The first element of the report with this local name, any schema.</summary>
        internal static XElement Element(XContainer parent, string localName)
        {
            return parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }
    }

    /// <summary>Stands in for the SOAP fault the server returns for a failed call.</summary>
    public class ReportServerException : Exception
    {
        public ReportServerException(string message) : base(message) { }
    }
}
