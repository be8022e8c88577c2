/*
 * Adapts a DataSource to ISimpleBinding. It forwards row advancing, rewinding and the typed
 * getters, and it translates column references: ordinal numbers are 1-based and become 0-based,
 * while names are resolved by the data source. The IsNull, GetFieldType and GetString methods
 * check the column number; the other typed getters pass it on unchecked.
 */
using System;
using System.Data.OleDb;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
    internal class DataSourceBinding : ISimpleBinding
    {
        private DataSource dataSource;

        public DataSourceBinding(DataSource dataSource)
        {
            this.dataSource = dataSource;
        }

        public bool AfterLast
        {
            get
            {
                return dataSource.AfterLast;
            }
        }

        public bool Next()
        {
            return dataSource.next();
        }

        public bool IsNull(int columnNumber)
        {
            // A negative column number, such as -1 for a column that was not found, counts as
            // null.
            if (columnNumber < 0)
            {
                return true;
            }
            object value = dataSource[columnNumber];
            // The indexer is read before WasNull is consulted, and either a WasNull result or a
            // null value counts as null.
            return dataSource.WasNull || value == null;
        }

        public bool ShouldntAccessAnyMoreData
        {
            get
            {
                // Always false, so OutputRowsHandler.ColumnNumber never returns -1 early for this
                // binding.
                return false;
            }
        }

        public OleDbType GetFieldType(int columnNumber)
        {
            return columnNumber < 0 || columnNumber >= dataSource.ColumnCount ? OleDbType.IUnknown : dataSource.getColumnType(columnNumber);
        }

        public int GetColumnNumber(string columnName, bool optional)
        {
            // The optional flag is ignored, and the result is whatever position the data source
            // reports.
            return dataSource.getColumnPosition(columnName);
        }

        public int GetColumnNumber(int columnNumber, bool optional)
        {
            // Example: with ColumnCount 3, ordinal 3 gives 2 and ordinal 4 gives -1; ordinal 0
            // also yields -1 through the subtraction. The optional flag is ignored.
            if (columnNumber > dataSource.ColumnCount)
            {
                return -1;
            }
            return columnNumber - 1;
        }

        public string GetColumnName(int columnNumber, bool optional)
        {
            // Converts the 1-based ordinal first, using the same rules as GetColumnNumber.
            int actualColumnNumber = GetColumnNumber(columnNumber, optional);
            return dataSource.getColumnName(actualColumnNumber);
        }

        public string GetString(int columnNumber)
        {
            // Out-of-range numbers give null instead of reaching the data source.
            return columnNumber < 0 || columnNumber >= dataSource.ColumnCount ? null : dataSource.getString(columnNumber);
        }

        public long? GetLong(int columnNumber)
        {
            return dataSource.getLong(columnNumber);
        }

        public float? GetFloat(int columnNumber)
        {
            return dataSource.getFloat(columnNumber);
        }

        public int? GetInt(int columnNumber)
        {
            return dataSource.getInt(columnNumber);
        }

        public short? GetShort(int columnNumber)
        {
            return dataSource.getShort(columnNumber);
        }

        public double? GetDouble(int columnNumber)
        {
            return dataSource.getDouble(columnNumber);
        }

        public bool? GetBoolean(int columnNumber)
        {
            return dataSource.getBoolean(columnNumber);
        }

        public DateTime? GetDate(int columnNumber)
        {
            return dataSource.getDate(columnNumber);
        }

        public byte[] GetBytes(int columnNumber)
        {
            return dataSource.GetBytes(columnNumber);    
        }

        public void Rewind()
        {
            dataSource.rewind();
        }
    }
}
