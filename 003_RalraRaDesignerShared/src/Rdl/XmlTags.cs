/*
 * Holds the string constants the designer uses to find and write parts of a report definition:
 * element and attribute names, the report designer namespace with its prefix, and XML fragments
 * that are filled through String.Format. The names are bare local names, so the namespace of a
 * report's own elements has to come from the document being edited, while the designer namespace
 * is given separately in Namespaces.
 */
namespace RalraRa.DesignerShared.Rdl
{
    /// <summary>
    /// Element and attribute names of the report definition, and the fragments the designer writes.
    /// </summary>
    public static class XmlTags
    {
        /// <summary>
        /// XML names match case-sensitively, so each constant must keep the exact casing of the
        /// report schema.
        /// </summary>
        public static class Tags
        {
            public const string Report = "Report";
            public const string Body = "Body";
            public const string ReportItems = "ReportItems";
            public const string DataSources = "DataSources";
            public const string DataSets = "DataSets";
            public const string DataSet = "DataSet";
            public const string Fields = "Fields";
            public const string Field = "Field";
            public const string DataField = "DataField";
            public const string CustomProperties = "CustomProperties";
            public const string CustomProperty = "CustomProperty";
            public const string Name = "Name";
            public const string Value = "Value";
            public const string Query = "Query";
            public const string DataSourceName = "DataSourceName";
            public const string CommandText = "CommandText";
            public const string Tablix = "Tablix";
            /// <summary>Compared with the local name; written in the report designer namespace (rd:).</summary>
            public const string TypeName = "TypeName";
            public const string Textbox = "Textbox";
            public const string ConnectionProperties = "ConnectionProperties";
            public const string DataProvider = "DataProvider";
            public const string ConnectString = "ConnectString";
            public const string Custom = "Custom";
            public const string ReportSections = "ReportSections";
            public const string ReportSection = "ReportSection";
        }

        /// <summary>
        /// XmlNamespace is the reserved attribute that declares an element's default namespace, not
        /// an ordinary attribute of the schema.
        /// </summary>
        public static class Attributes
        {
            public const string XmlNamespace = "xmlns";
            public const string Name = "Name";
            public const string Application = "Application";
        }

        public static class Namespaces
        {
            /// <summary>
            /// Prefix and URI go together: an rd:TypeName element is only valid where "rd" is
            /// declared with this URI.
            /// </summary>
            public const string ReportDesignerPrefix = "rd";
            public const string ReportDesigner = "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";
        }

        /// <summary>
        /// Fragments for String.Format; the report namespace is put into the first tag on import.
        /// </summary>
        public static class Templates
        {
            /// <summary>{0} name, {1} provider, {2} connect string, {3} integrated security.</summary>
            public const string Connection = "<DataSource Name=\"{0}\"><ConnectionProperties><DataProvider>{1}</DataProvider><ConnectString>{2}</ConnectString><IntegratedSecurity>{3}</IntegratedSecurity></ConnectionProperties></DataSource>";

            /// <summary>{0} data source name, {1} command text.</summary>
            public const string DatasetQuery = "<Query><DataSourceName>{0}</DataSourceName><CommandText>{1}</CommandText></Query>";

            /// <summary>
            /// This fragment takes no format arguments. Its Value is empty and it is hidden, so it
            /// adds nothing visible to a rendered report. Its Name is fixed, and report item names
            /// must be unique, so a report can hold it only once.
            /// </summary>
            public const string Textbox = "<Textbox Name=\"RalraRa_Application_Caption_textbox\"><Paragraphs><Paragraph><TextRuns><TextRun><Value></Value></TextRun></TextRuns></Paragraph></Paragraphs><Visibility><Hidden>true</Hidden></Visibility></Textbox>";

            /// <summary>{0} "_name_" or "_value_", {1} formula index, {2} text.</summary>
            public const string FormulaTextbox = "<Textbox Name=\"data_placeholder{0}{1}\"><Paragraphs><Paragraph><TextRuns><TextRun><Value>{2}</Value></TextRun></TextRuns></Paragraph></Paragraphs><Visibility><Hidden>true</Hidden></Visibility></Textbox>";
        }
    }
}
