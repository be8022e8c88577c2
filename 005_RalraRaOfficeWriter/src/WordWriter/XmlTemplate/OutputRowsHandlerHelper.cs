/*
 * Word XML template helper for OutputRowsHandler. One DataSourceBinding serves every marker, and
 * rows advance through the enumerator from the repeat-block advancer's PreIterateRow. Zero rows is
 * decided once in the constructor, from the caller's flag or from the binding already being past
 * its last row, and in that case the advancer is told. Field-name markers produce the column name
 * as a string instead of data. Most other hooks are no-ops or plain wrappers into MarkerData.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class OutputRowsHandlerHelper : IHelpOutputRowsHandler<DataSourceBinding, XmlMergeFieldMarker>
    {
        private readonly DataSourceBinding binding;
        private int currentRow;
        private readonly IEnumerator<bool> dataEnumerator;
        private readonly Boolean zeroRows;

        public OutputRowsHandlerHelper(DataSourceBinding binding, IBindingAdvancer repeatBlockAdvancer, Boolean zeroRepetitions)
        {
            this.binding = binding;
            // The enumerator is created once; only the success of MoveNext is used, never its bool
            // values.
            dataEnumerator = repeatBlockAdvancer.PreIterateRow().GetEnumerator();
            // Fixed at construction, so a later rewind does not change it.
            zeroRows = zeroRepetitions || binding.AfterLast;
            if (zeroRows)
            {
                repeatBlockAdvancer.SetZeroRepetitions();
            }
        }

        public bool ZeroRows
        {
            get
            {
                return zeroRows;
            }
        }

        public DataSourceBinding GetDataBinding(XmlMergeFieldMarker marker)
        {
            // Every marker gets the same binding, whatever the marker.
            return binding;
        }

        public bool AdvanceBindings()
        {
            return dataEnumerator.MoveNext();
        }

        public void ResetState() {
        }

        /// <summary>
        /// Returns true for any UseFieldName marker, even when the name comes out empty and the
        /// data stays Null, which stops OutputRowsHandler from reading the column. An ordinal
        /// marker takes its name from the binding, while a named marker uses its own ColumnName
        /// text.
        /// </summary>
        public bool ApplyModifiers(XmlMergeFieldMarker marker, DataSourceBinding binding, out MarkerData data)
        {
            data = MarkerData.Null;
            if (marker.UseFieldName)
            {
                if (marker.OrdinalColumn)
                {
                    string s = binding.GetColumnName(marker.ColumnNumber, marker.Optional);
                    if (!String.IsNullOrEmpty(s))
                    {
                        data = StringCellData(marker, s);
                    }
                }
                else
                {
                    string s = marker.ColumnName;
                    if (s.Length > 0)
                    {
                        data = StringCellData(marker, s);
                    }
                }
                return true;
            }
            return false;
        }

        public bool RowCountHandler(MarkerData[] row, bool computeGrouping)
        {
            // Accepts every row and ignores the grouping flag.
            return true;
        }

        public MarkerData StringCellData(XmlMergeFieldMarker marker, string content)
        {
            return new MarkerData(content, MarkerData.Types.String);
        }

        public MarkerData DateCellData(XmlMergeFieldMarker marker, DateTime? date)
        {
            if (date == null)
            {
                return MarkerData.Null;
            }
            return new MarkerData(date, MarkerData.Types.Date);
        }

        public MarkerData ByteData(XmlMergeFieldMarker marker, short? value)
        {
            if (value == null)
            {
                return MarkerData.Null;
            }
            // TinyInt values end up stored as Int16 cells.
            return new MarkerData(value.Value, MarkerData.Types.Int16);
        }

        /// <summary>
        /// The binary subtype is ignored, and the bytes are stored as given.
        /// </summary>
        public MarkerData BinaryCellData(XmlMergeFieldMarker marker, byte[] bytes, OleDbType binaryType) {
            return new MarkerData(bytes, MarkerData.Types.Binary);
        }

        public void UpdateUniqueBindings() {
        }

        /// <summary>
        /// Resets the row counter and rewinds the data source when a binding is present.
        /// </summary>
        public void RewindBindings()
        {
            currentRow = 0;
            if (this.binding != null)
            {
                this.binding.Rewind();
            }
        }
    }
}
