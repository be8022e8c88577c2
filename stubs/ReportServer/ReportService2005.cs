// Stands in for the web-service proxy of the report server's catalog (ReportService2005.asmx).
// Catalog calls work on the report folder (see ReportFolder.cs): listing folders and reports,
// creating a report, reading its definition and the parameters declared in its RDL.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace RalraRa.DesignerShared.ssrsService
{
    public enum ItemTypeEnum { Unknown, Folder, Report, Resource, LinkedReport, DataSource, Model }

    public enum ParameterTypeEnum { Boolean, DateTime, Integer, Float, String }

    public class CatalogItem
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public ItemTypeEnum Type { get; set; }
    }

    /// <summary>
    /// Empty in this stub, so CreateReport gets no property values from it; the real Property class
    /// carries a Name and a Value.
    /// </summary>
    public class Property
    {
    }

    public class Warning
    {
        public string Message { get; set; }
    }

    public class ValidValue
    {
        public string Label { get; set; }
        public string Value { get; set; }
    }

    public class ParameterValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Label { get; set; }
    }

    /// <summary>
    /// Empty in this stub, and GetReportParameters ignores any credentials it is given; the real
    /// class carries a data source name, a user name and a password.
    /// </summary>
    public class DataSourceCredentials
    {
    }

    /// <summary>
    /// Holds only some of the real class's members; the real ReportParameter also reports, among
    /// others, a State and an ErrorMessage for each parameter.
    /// </summary>
    public class ReportParameter
    {
        public string Name { get; set; }
        public ParameterTypeEnum Type { get; set; }
        public bool Nullable { get; set; }
        public bool MultiValue { get; set; }
        public bool PromptUser { get; set; }
        public string Prompt { get; set; }
        public string[] Dependencies { get; set; }
        public string[] DefaultValues { get; set; }
        public ValidValue[] ValidValues { get; set; }
    }

    public class GetReportParametersCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly ReportParameter[] _result;

        internal GetReportParametersCompletedEventArgs(ReportParameter[] result, Exception error, object userState)
            : base(error, false, userState)
        {
            _result = result;
        }

        public ReportParameter[] Result
        {
            get { RaiseExceptionIfNecessary(); return _result; }
        }
    }

    public class GetReportDefinitionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly byte[] _result;

        internal GetReportDefinitionCompletedEventArgs(byte[] result, Exception error, object userState)
            : base(error, false, userState)
        {
            _result = result;
        }

        public byte[] Result
        {
            get { RaiseExceptionIfNecessary(); return _result; }
        }
    }

    public class CreateReportCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly Warning[] _result;

        internal CreateReportCompletedEventArgs(Warning[] result, Exception error, object userState)
            : base(error, false, userState)
        {
            _result = result;
        }

        public Warning[] Result
        {
            get { RaiseExceptionIfNecessary(); return _result; }
        }
    }

    public delegate void GetReportParametersCompletedEventHandler(object sender, GetReportParametersCompletedEventArgs e);
    public delegate void GetReportDefinitionCompletedEventHandler(object sender, GetReportDefinitionCompletedEventArgs e);
    public delegate void CreateReportCompletedEventHandler(object sender, CreateReportCompletedEventArgs e);

    public class ReportingService2005 : Component
    {
        public ReportingService2005()
        {
            Url = "http://localhost/ReportServer/ReportService2005.asmx";
        }

        /// <summary>Shown to the user; the reports come from the report folder.</summary>
        public string Url { get; set; }

        public event GetReportParametersCompletedEventHandler GetReportParametersCompleted;
        public event GetReportDefinitionCompletedEventHandler GetReportDefinitionCompleted;
        public event CreateReportCompletedEventHandler CreateReportCompleted;

        public CatalogItem[] ListChildren(string Item, bool Recursive)
        {
            string folder = ReportFolder.FolderOf(Item);
            if (!Directory.Exists(folder))
                throw new ReportServerException("The item '" + Item + "' cannot be found.");

            var items = new List<CatalogItem>();
            foreach (string dir in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
            {
                string path = ReportFolder.Join(Item, System.IO.Path.GetFileName(dir));
                items.Add(new CatalogItem { Name = System.IO.Path.GetFileName(dir), Path = path, Type = ItemTypeEnum.Folder });
                if (Recursive)
                    items.AddRange(ListChildren(path, true));
            }
            foreach (string file in Directory.GetFiles(folder, "*" + ReportFolder.Extension).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                string name = System.IO.Path.GetFileNameWithoutExtension(file);
                items.Add(new CatalogItem { Name = name, Path = ReportFolder.Join(Item, name), Type = ItemTypeEnum.Report });
            }
            return items.ToArray();
        }

        public Warning[] CreateReport(string Report, string Parent, bool Overwrite, byte[] Definition, Property[] Properties)
        {
            string folder = ReportFolder.FolderOf(Parent);
            if (!Directory.Exists(folder))
                throw new ReportServerException("The item '" + Parent + "' cannot be found.");
            if (string.IsNullOrEmpty(Report) || Report.IndexOfAny(new[] { '/', '\\' }) >= 0)
                throw new ReportServerException("The name of the item '" + Report + "' is not valid.");

            string file = System.IO.Path.Combine(folder, Report + ReportFolder.Extension);
            if (File.Exists(file) && !Overwrite)
                throw new ReportServerException("The item '" + ReportFolder.Join(Parent, Report) + "' already exists.");

            XDocument.Load(new MemoryStream(Definition)); // the server refuses a definition that is not XML
            File.WriteAllBytes(file, Definition);
            // Always gives null here; the real server can return warnings about a definition it
            // has published.
            return null;
        }

        public byte[] GetReportDefinition(string Report)
        {
            return File.ReadAllBytes(ReportFolder.FileOf(Report));
        }

        /// <summary>The ReportParameters declared in the report's RDL.</summary>
        public ReportParameter[] GetReportParameters(string Report, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials)
        {
            // HistoryID and Credentials are ignored in this stub; the real service uses them to
            // pick a history snapshot and to log on to data sources for query-based values.
            XDocument rdl = XDocument.Load(ReportFolder.FileOf(Report));
            var list = ReportFolder.Element(rdl.Root, "ReportParameters");
            if (list == null)
                return new ReportParameter[0];

            return list.Elements().Where(e => e.Name.LocalName == "ReportParameter").Select(p =>
            {
                var name = (string)p.Attribute("Name");
                var given = (Values ?? new ParameterValue[0]).Where(v => v.Name == name).Select(v => v.Value).ToArray();
                var defaults = ReportFolder.Element(ReportFolder.Element(p, "DefaultValue"), "Values");
                var valid = ReportFolder.Element(ReportFolder.Element(p, "ValidValues"), "ParameterValues");
                ParameterTypeEnum type;
                if (!Enum.TryParse(Text(p, "DataType"), out type))
                    type = ParameterTypeEnum.String;
                return new ReportParameter
                {
                    Name = name,
                    Type = type,
                    Prompt = Text(p, "Prompt"),
                    Nullable = Text(p, "Nullable") == "true",
                    MultiValue = Text(p, "MultiValue") == "true",
                    PromptUser = Text(p, "Hidden") != "true",
                    DefaultValues = given.Length > 0 ? given : defaults == null ? null : defaults.Elements().Select(v => v.Value).ToArray(),
                    ValidValues = valid == null ? null : valid.Elements().Select(v => new ValidValue
                    {
                        Value = Text(v, "Value"),
                        Label = Text(v, "Label") ?? Text(v, "Value")
                    }).ToArray()
                };
            }).ToArray();
        }

        private static string Text(XElement parent, string localName)
        {
            var e = ReportFolder.Element(parent, localName);
            return e == null ? null : e.Value;
        }

        public void GetReportParametersAsync(string Report, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials)
        {
            RunAsync(() => GetReportParameters(Report, HistoryID, ForRendering, Values, Credentials),
                (r, e) => { if (GetReportParametersCompleted != null) GetReportParametersCompleted(this, new GetReportParametersCompletedEventArgs(r, e, null)); });
        }

        public void GetReportDefinitionAsync(string Report)
        {
            RunAsync(() => GetReportDefinition(Report),
                (r, e) => { if (GetReportDefinitionCompleted != null) GetReportDefinitionCompleted(this, new GetReportDefinitionCompletedEventArgs(r, e, null)); });
        }

        public void CreateReportAsync(string Report, string Parent, bool Overwrite, byte[] Definition, Property[] Properties)
        {
            RunAsync(() => CreateReport(Report, Parent, Overwrite, Definition, Properties),
                (r, e) => { if (CreateReportCompleted != null) CreateReportCompleted(this, new CreateReportCompletedEventArgs(r, e, null)); });
        }

        /// <summary>Like a generated proxy: the call runs on a worker and the completion is posted to
        /// the caller's synchronization context (the UI thread when there is one).</summary>
        private static void RunAsync<T>(Func<T> call, Action<T, Exception> completed)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                T result = default(T);
                Exception error = null;
                try { result = call(); }
                catch (Exception e) { error = e; }
                operation.PostOperationCompleted(state => completed(result, error), null);
            });
        }
    }
}
