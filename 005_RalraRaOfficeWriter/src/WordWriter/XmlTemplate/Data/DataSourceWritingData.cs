/*
 * Exposes one column of the current DataSource row as writing data. GetDataType classifies the
 * value from its OleDb column type. Each typed getter reads the same column number straight from
 * the data source, so the caller picks the getter that matches the reported type. The column name
 * given to the constructor is used only by GetColumnName; all value reads go by number.
 */
using System;
using System.Text;

using RalraRa.OfficeWriter.Shared;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
    internal class DataSourceWritingData : IWritingData
    {
        private string columnName;
        private int columnNumber;
        private DataSource dataSource;

        public DataSourceWritingData(string columnName, int columnNumber, DataSource dataSource)
        {
            this.columnName = columnName;
            this.columnNumber = columnNumber;
            this.dataSource = dataSource;
        }

        public MarkerData.Types GetDataType()
        {
            // The indexer read comes first and WasNull is checked after it; either way, a null
            // value reports None before the column type is looked at.
            if (dataSource[columnNumber] == null || dataSource.WasNull)
                return MarkerData.Types.None;

            // Decimal, numeric and currency columns all report Double here, so, for example, a
            // Currency column should be read with GetDouble. Integer widths map to separate types,
            // and TinyInt and SmallInt both give Int16.
            switch (dataSource.getColumnType(columnNumber))
            {
                case OleDbType.BigInt:
                    return MarkerData.Types.Int64;

                case OleDbType.Single:
                    return MarkerData.Types.Single;

                case OleDbType.Integer:
                    return MarkerData.Types.Int32;

                case OleDbType.SmallInt:
                case OleDbType.TinyInt:
                    return MarkerData.Types.Int16;

                case OleDbType.Currency:
                case OleDbType.Decimal:
                case OleDbType.Double:
                case OleDbType.Numeric:
                case OleDbType.VarNumeric:
                    return MarkerData.Types.Double;

                case OleDbType.Boolean:
                    return MarkerData.Types.Bool;

                case OleDbType.Date:
                case OleDbType.DBDate:
                case OleDbType.DBTime:
                case OleDbType.DBTimeStamp:
                    return MarkerData.Types.Date;

                case OleDbType.Empty:
                    return MarkerData.Types.None;

                case OleDbType.Binary:
                case OleDbType.LongVarBinary:
                case OleDbType.VarBinary: 
                    return MarkerData.Types.Binary;

                // Any type not listed, including character types, reports String.
                default:
                    return MarkerData.Types.String;
            }

        }//func GetDataType

        public string GetColumnName()
        {
            // A null name from the constructor falls back to the data source's name for the column
            // number.
            if (columnName != null) return columnName;
            else return dataSource.getColumnName(columnNumber);
        }//func GetColumnName


        /// <summary>
        /// The getters do no type checking of their own; each returns whatever the data source's
        /// matching getter gives for the column number.
        /// </summary>
        public string GetString()
        {
            return dataSource.getString(columnNumber);
        }//func GetString
        public long GetLong()
        {
            return dataSource.getLong(columnNumber);
        }//func GetLong
        public float GetFloat()
        {
            return dataSource.getFloat(columnNumber);
        }//func GetFloat
        public int GetInt()
        {
            return dataSource.getInt(columnNumber);
        }//func GetInt
        public short GetShort()
        {
            return dataSource.getShort(columnNumber);
        }//func GetShort
        public double GetDouble()
        {
            return dataSource.getDouble(columnNumber);
        }//func GetDouble
        public bool GetBoolean()
        {
            return dataSource.getBoolean(columnNumber);
        }//func GetBoolean
        /// <summary>
        /// Reading Value on a null date throws InvalidOperationException, so check GetDataType for
        /// None first.
        /// </summary>
        public DateTime GetDate()
        {
            //get date value, not nullable, will throw exception if null
            return dataSource.getDate(columnNumber).Value;
        }//func GetDate
        public byte[] GetBytes()
        {
            return dataSource.GetBytes(columnNumber);
        }//func GetBytes

    }//class DataSourceWritingData
}//namespace WordWriter.XmlTemplate.Data
