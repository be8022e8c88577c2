using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.XmlModel;

namespace RalraRa.OfficeWriter.PowerPointWriter
{
    /// <summary>
    /// The template engine beneath PowerPointTemplate's licence check: open, bind, process, save.
    /// </summary>
    internal sealed class TemplateProcessor
    {
        private readonly Dictionary<string, Dictionary<string, object>> sources =
            new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
        private PresentationPackage package;
        private bool processed;

        internal void Open(Stream stream)
        {
            package = new PresentationPackage(stream);
        }

        internal void BindData(object[] values, string[] names, string dataSourceName)
        {
            if (string.IsNullOrEmpty(dataSourceName))
                throw new ArgumentException("The data source needs a name", "dataSourceName");
            if (values == null || names == null || values.Length != names.Length)
                throw new ArgumentException("There must be one name for each value", "names");

            Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < names.Length; i++)
                row[names[i]] = values[i];
            sources[dataSourceName] = row;
        }

        internal void Process()
        {
            if (package == null)
                throw new InvalidOperationException("Open a template before calling Process");
            if (processed)
                throw new InvalidOperationException("The template has already been processed");
            MergeSlides();
            processed = true;
        }

        private string Lookup(string source, string field)
        {
            Dictionary<string, object> row;
            object value;
            if (!sources.TryGetValue(source, out row) || !row.TryGetValue(field, out value))
                return null;
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
        }

        internal void Save(Stream stream)
        {
            if (!processed)
                throw new InvalidOperationException("Call Process before saving");
            package.Save(stream);
        }

        internal void Save(HttpResponse response, string fileName, bool openInBrowser)
        {
            if (!processed)
                throw new InvalidOperationException("Call Process before saving");
            response.Clear();
            response.ContentType = "application/vnd.openxmlformats-officedocument.presentationml.presentation";
            response.AddHeader("Content-Disposition", (openInBrowser ? "inline" : "attachment") + ";filename=\"" + fileName + "\"");
            package.Save(response.OutputStream);
            response.Flush();
            response.SuppressContent = true;
            if (HttpContext.Current != null)
                HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        private const string PresentationNs = "http://schemas.openxmlformats.org/presentationml/2006/main";
        private const string DrawingNs = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private const string RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        private void MergeSlides()
        {
            XmlDocument presentation = package.LoadXml(package.MainPartName);
            foreach (XmlElement slideId in presentation.GetElementsByTagName("sldId", PresentationNs))
            {
                string part = package.GetRelationshipTarget(package.MainPartName, slideId.GetAttribute("id", RelNs), false);
                XmlDocument slide = part == null ? null : package.LoadXml(part);
                if (slide == null)
                    continue;
                bool changed = false;
                foreach (XmlElement paragraph in slide.GetElementsByTagName("p", DrawingNs))
                {
                    List<XmlElement> texts = new List<XmlElement>();
                    foreach (XmlNode run in paragraph.ChildNodes)
                        if (run.LocalName == "r" && run.NamespaceURI == DrawingNs && run["t", DrawingNs] != null)
                            texts.Add(run["t", DrawingNs]);
                    string[] runs = texts.ConvertAll(t => t.InnerText).ToArray();
                    if (!MarkerMerge.Merge(runs, Lookup))
                        continue;
                    for (int i = 0; i < runs.Length; i++)
                        texts[i].InnerText = runs[i];
                    changed = true;
                }
                if (changed)
                {
                    using (MemoryStream output = new MemoryStream())
                    {
                        slide.Save(output);
                        package.SetPart(part, output.ToArray());
                    }
                }
            }
        }
    }
}
