/*
 * Merges named data values into a presentation template. Open reads the template stream into a
 * PresentationFile, and BindData stores one row of named values per source name. Process visits
 * every slide once and hands each one Lookup to resolve source and field pairs. Save then writes
 * the result to a stream or an HTTP response. The calls must run as Open, Process, Save, and
 * BindData only counts for a Process that comes after it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using RalraRa.OfficeWriter.PowerPointWriter.XmlModel;

namespace RalraRa.OfficeWriter.PowerPointWriter
{
    /// <summary>
    /// The template engine beneath PowerPointTemplate's licence check: open, bind, process, save.
    /// </summary>
    internal sealed class TemplateProcessor
    {
        /// <summary>
        /// Maps a source name to one row of field values; both levels ignore case, so "Orders" and
        /// "orders" are the same source.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, object>> sources =
            new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
        private PresentationFile file;
        private bool processed;

        internal void Open(Stream stream)
        {
            file = new PresentationFile(stream);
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
            // A later BindData with the same source name replaces the whole row; within one call,
            // a repeated field name keeps its last value.
            sources[dataSourceName] = row;
        }

        internal void Process()
        {
            if (file == null)
                throw new InvalidOperationException("Open a template before calling Process");
            // Process can run only once, and both Save overloads check the same flag, so saving
            // before processing also fails.
            if (processed)
                throw new InvalidOperationException("The template has already been processed");
            foreach (Slide slide in file)
                slide.MergeMarkers(Lookup);
            processed = true;
        }

        private string Lookup(string source, string field)
        {
            Dictionary<string, object> row;
            object value;
            // Null means there is no such source or field; any bound field yields a string
            // formatted with the current culture, and a bound null becomes empty.
            if (!sources.TryGetValue(source, out row) || !row.TryGetValue(field, out value))
                return null;
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
        }

        internal void Save(Stream stream)
        {
            if (!processed)
                throw new InvalidOperationException("Call Process before saving");
            file.Save(stream);
        }

        internal void Save(HttpResponse response, string fileName, bool openInBrowser)
        {
            if (!processed)
                throw new InvalidOperationException("Call Process before saving");
            // The flag is passed negated, so the third argument is true when openInBrowser is
            // false.
            file.SendToResponse(response, fileName, !openInBrowser);
        }
    }
}
