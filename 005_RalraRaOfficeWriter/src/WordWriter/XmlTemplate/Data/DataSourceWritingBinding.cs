/*
 * Binds one column of a DataSource for writing, picked either by name or by 1-based number. It
 * advances the data source itself and wraps the resolved zero-based column in
 * DataSourceWritingData.
 */
using RalraRa.OfficeWriter.Shared;



namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data

{
    internal class DataSourceWritingBinding : IWritingBinding
    {
        private string columnName;
        private int columnNumber;
        private DataSource dataSource;

        public DataSourceWritingBinding(DataSource dataSource, int columnNumber)
        {
            this.dataSource = dataSource;
            this.columnNumber = columnNumber;
        }

        public DataSourceWritingBinding(DataSource dataSource, string columnName)
        {
            this.dataSource = dataSource;
            this.columnName = columnName;
        }

        public bool AfterLast
        {
            get { return dataSource.AfterLast; }
        }

        public bool Next()
        {
            return dataSource.next();
        }

        /// <summary>
        /// Returns null when the column cannot be resolved, so callers must handle a missing value.
        /// </summary>
        public IWritingData GetData()
        {
            int col = GetColumnNumber();
            if (col < 0)
            {
                return null;
            }
            else
            {
                // When the binding was built by number, columnName is null here.
                return new DataSourceWritingData(columnName, col, dataSource);
            }
        }

        /// <summary>
        /// A name, when given, decides the position. Otherwise the 1-based number is made
        /// zero-based: with 4 columns, number 4 gives 3, while number 5 and number 0 both give -1.
        /// </summary>
        private int GetColumnNumber()
        {
            if (columnName != null)
            {
                return dataSource.getColumnPosition(columnName);
            }
            else if (columnNumber > dataSource.ColumnCount)
            {
                return -1;
            }
            else
            {
                return columnNumber - 1;
            }
        }
    }
}
