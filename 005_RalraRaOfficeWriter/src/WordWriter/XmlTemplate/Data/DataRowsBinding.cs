/*
 * Exposes one column of a DataRows source as a writing binding. Next and AfterLast act on the
 * shared rows, so the current row is whatever row the DataRows is on.
 */
using System;




using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data

{
    internal class DataRowsBinding : IWritingBinding
    {
        private readonly DataRows rows;
        private string columnName;
        private int columnNumber;
        private int dataColumn;

        public DataRowsBinding(DataRows rows, int dataColumn)
        {
            this.rows = rows;
            this.dataColumn = dataColumn;
        }

        public bool AfterLast
        {
            get { return rows.AfterLast; }
        }

        /// <summary>
        /// A column past the row's width gives a null marker instead of indexing, for example
        /// dataColumn 3 with 3 columns.
        /// </summary>
        public IWritingData GetData()
        {
            if (dataColumn < rows.ColumnCount)
            {
                return new MarkerWritingData(rows[dataColumn]);
            }
            else
            {
                return new MarkerWritingData(MarkerData.Null);
            }
        }

        public bool Next()
        {
            return rows.Next();
        }

        public MarkerData.Types GetDataType()
        {
            return this.rows[dataColumn].Type;
        }
    }
}
