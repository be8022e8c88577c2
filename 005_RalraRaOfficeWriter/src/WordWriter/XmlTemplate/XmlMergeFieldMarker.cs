/*
 * Describes one merge field's target column, given either by number or by name, together with its
 * Optional, UseFieldName and original-text settings. Instances cannot change after construction.
 * One constructor copies a MergeFieldNameParser's results, and the other two build an optional
 * field directly from a column number or a column name.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlMergeFieldMarker : IMarker
    {
        private readonly string columnName;
        private readonly int columnNumber;
        private readonly bool optional;
        private readonly bool ordinalColumn;
        private readonly string originalText;
        private readonly bool useFieldName;

        public XmlMergeFieldMarker(MergeFieldNameParser parser)
        {
            useFieldName = parser.UseFieldName;
            ordinalColumn = parser.OrdinalColumn;
            optional = parser.Optional;
            columnNumber = parser.ColumnNumber;
            columnName = parser.ColumnName;
            originalText = parser.OriginalText;
        }

        /// <summary>
        /// Ordinal form: optional, with UseFieldName false and no column name.
        /// </summary>
        public XmlMergeFieldMarker(int columnNumber, string originalText)
        {
            useFieldName = false;
            ordinalColumn = true;
            optional = true;
            this.columnNumber = columnNumber;
            this.columnName = null;
            this.originalText = originalText;
        }

        /// <summary>
        /// Named form: optional, with UseFieldName false, OrdinalColumn false and ColumnNumber
        /// reading 0.
        /// </summary>
        public XmlMergeFieldMarker(string columnName, string originalText)
        {
            useFieldName = false;
            ordinalColumn = false;
            optional = true;
            columnNumber = 0;
            this.columnName = columnName;
            this.originalText = originalText;
        }

        public bool UseFieldName
        {
            get { return useFieldName; }
        }

        public bool OrdinalColumn
        {
            get { return ordinalColumn; }
        }

        public bool Optional
        {
            get { return optional; }
        }

        public int ColumnNumber
        {
            get { return columnNumber; }
        }

        public string ColumnName
        {
            get { return columnName; }
        }

        public string OriginalText
        {
            get { return originalText; }
        }
    }
}
