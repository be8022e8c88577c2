/*
 * Supplies the row advance for a repeat block that has no column data of its own. AfterLast and
 * Next go to the DataRows when its UseMe flag is set, and to the DataSource otherwise; GetData
 * always throws.
 */
using System;

using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
    internal class ColumnlessBinding : IWritingBinding
    {
        private DataSource dataSource;
        private DataRows rows;
        public ColumnlessBinding(DataRows rows, DataSource dataSource)
        {
            this.rows = rows;
            this.dataSource = dataSource;
        }

        #region IWritingBinding Members

        public bool AfterLast
        {
            get 
            {
                // UseMe is read on each call, so changing it between calls switches which source
                // is consulted.
                return rows.UseMe
                    ? rows.AfterLast
                    : dataSource.AfterLast;
            }//get AfterLast
        }//prop AfterLast

        public IWritingData GetData()
        {
            throw new NotSupportedException("Repeat blocks do not have data associated with them.");
        }//func GetData

        public bool Next()
        {
            return rows.UseMe
                ? rows.Next()
                : dataSource.next();
        }//func Next

        #endregion
    }//class ColumnlessBinding
}//namespace WordWriter.XmlTemplate.Data
