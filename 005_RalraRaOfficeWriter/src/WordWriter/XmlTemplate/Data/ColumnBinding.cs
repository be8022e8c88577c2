/*
 * Connects one column reference in a template to its data, either through an IRepeatingAdvancer
 * when one is given or directly through the DataSource. The constructor fixes that choice, and
 * AfterLast, Next and GetData each dispatch on it. In advancer mode, the advancer may report a
 * matching group block through a callback. GetData then yields the column value only on the first
 * row of that group and a null marker on the other rows. In direct mode, GetData returns an object
 * that reads the data source by column name and index. The nested DataWrapper maps OLE DB column
 * types to marker data types and reads typed values by column index.
 */
using System;
using System.Data.OleDb;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
    sealed class ColumnBinding : IWritingBinding
    {
        private readonly IRepeatingAdvancer bindingAdvancer;
        private readonly string columnName;
        private readonly int columnNumber;
        private readonly int dataColumn;

        private readonly DataSource dataSource;
        private bool directlyContained;
        /// <summary>
        /// Set only through the callback passed to MatchGroupBlockAdvancer, and stays null if the
        /// advancer never calls it.
        /// </summary>
        private GroupBlockAdvancer matchingGroup;
        private readonly bool ordinal;

        private readonly bool useAdvancer;

        /// <summary>
        /// dataColumn indexes the advancer's columns, while the reference's one-based ColumnNumber
        /// is kept as a zero-based index.
        /// </summary>
        public ColumnBinding(DataSource dataSource, IRepeatingAdvancer bindingAdvancer,
                             int dataColumn, IDataColumnReference dataReference)
        {
            this.dataSource = dataSource;
            this.bindingAdvancer = bindingAdvancer;
            useAdvancer = !(bindingAdvancer == null);
            this.dataColumn = dataColumn;

            ordinal = dataReference.OrdinalColumn;
            // Example: a ColumnNumber of 1 is stored as index 0.
            columnNumber = dataReference.ColumnNumber - 1;
            columnName = dataReference.ColumnName;

            if (useAdvancer)
            {
                // SetMatchingGroup is handed over so the advancer can report the group block this
                // reference belongs to. Whether and when it calls back depends on the advancer.
                bindingAdvancer.MatchGroupBlockAdvancer(dataReference, SetMatchingGroup);
            }
        }

        /// <summary>
        /// An ordinal reference returns its zero-based index if the data source has enough columns
        /// and -1 otherwise. Example: index 3 with 3 columns gives -1. A named reference is looked
        /// up by name on every read.
        /// </summary>
        public int ColumnNumber
        {
            get
            {
                if (ordinal)
                {
                    return (columnNumber < dataSource.ColumnCount) ? columnNumber : -1;
                }
                return dataSource.getColumnPosition(columnName);
            }
        }

        // whether the data source is past the last row
        public bool AfterLast
        {
            get { return useAdvancer ? bindingAdvancer.AfterLast : dataSource.AfterLast; }
        }

        /// <summary>
        /// In advancer mode, a dataColumn beyond the advancer's column count, or any row after the
        /// first of a matched group, yields a null marker, so a grouped value appears once. With no
        /// matched group, every row gets the value. Otherwise the result reads the data source
        /// through the column name and the current ColumnNumber.
        /// </summary>
        public IWritingData GetData()
        {
            if (useAdvancer)
            {
                if (dataColumn < bindingAdvancer.ColumnCount)
                {
                    // only want to write data for the  first row!
                    if (matchingGroup == null || matchingGroup.FirstRow)
                    {
                        return new MarkerWritingData(bindingAdvancer[dataColumn]);
                    }
                    else
                    {
                        return new MarkerWritingData(MarkerData.Null);
                    }
                }
                else
                {
                    return new MarkerWritingData(MarkerData.Null);
                }
            }

            return new DataSourceWritingData(columnName, ColumnNumber, dataSource);
        }

        /// <summary>
        /// Advances whichever source this binding reads from, and returns that source's result
        /// unchanged.
        /// </summary>
        public bool Next()
        {
            return useAdvancer ? bindingAdvancer.Next() : dataSource.next();
        }

        private void SetMatchingGroup(GroupBlockAdvancer advancer)
        {
            matchingGroup = advancer;
        }

        /// <summary>
        /// Reads one column of the data source's current row by index and reports which marker type
        /// that column holds.
        /// </summary>
        private class DataWrapper : IWritingData
        {
            private readonly string columnName;
            private readonly int columnNumber;
            private readonly DataSource dataSource;

            public DataWrapper(int columnNumber, DataSource dataSource)
            {
                columnName = columnName;
                this.columnNumber = columnNumber;
                this.dataSource = dataSource;
            }

            /// <summary>
            /// A null value, or WasNull being true after that read, gives None before the column
            /// type is even checked.
            /// </summary>
            public MarkerData.Types GetDataType()
            {
                if (dataSource[columnNumber] == null || dataSource.WasNull)
                {
                    return MarkerData.Types.None;
                }

                // Maps the integer widths to their own types, and the double, currency and decimal
                // kinds to Double. The four date and time kinds map to Date, the three binary
                // kinds to Binary, and any type not listed to String.
                switch (dataSource.getColumnType(columnNumber))
                {
                    case OleDbType.BigInt:
                        return MarkerData.Types.Int64;

                    case OleDbType.Single:
                        return MarkerData.Types.Single;

                    case OleDbType.Integer:
                        return MarkerData.Types.Int32;

                    // TinyInt shares the Int16 marker type with SmallInt.
                    case OleDbType.TinyInt:
                    case OleDbType.SmallInt:
                        return MarkerData.Types.Int16;
                    // double types
                    case OleDbType.Double:
                    case OleDbType.Currency:
                    case OleDbType.Numeric:
                    case OleDbType.VarNumeric:
                    case OleDbType.Decimal:
                        return MarkerData.Types.Double;
                    case OleDbType.Boolean:
                        return MarkerData.Types.Bool;
                    // date/time
                    case OleDbType.DBTime:
                    case OleDbType.DBDate:
                    case OleDbType.DBTimeStamp:
                    case OleDbType.Date:
                        return MarkerData.Types.Date;
                    case OleDbType.Empty:
                        return MarkerData.Types.None;
                    // binary types
                    case OleDbType.Binary:
                    case OleDbType.LongVarBinary:
                    case OleDbType.VarBinary:
                        return MarkerData.Types.Binary;
                    default:
                        return MarkerData.Types.String;
                }
            }

            /// <summary>
            /// Falls back to the data source's name for the column index when no name is held.
            /// </summary>
            public string GetColumnName()
            {
                return (columnName != null) ? columnName
                                            : dataSource.getColumnName(columnNumber);
            }

            /// <summary>
            /// Each getter reads the current row at columnNumber, and GetDataType tells which
            /// getter matches the column.
            /// </summary>
            public string GetString()
            {
                return dataSource.getString(columnNumber);
            }

            public long GetLong()
            {
                return dataSource.getLong(columnNumber);
            }

            public float GetFloat()
            {
                return dataSource.getFloat(columnNumber);
            }

            public int GetInt()
            {
                return dataSource.getInt(columnNumber);
            }

            public short GetShort()
            {
                return dataSource.getShort(columnNumber);
            }

            public double GetDouble()
            {
                return dataSource.getDouble(columnNumber);
            }

            public bool GetBoolean()
            {
                return dataSource.getBoolean(columnNumber);
            }

            /// <summary>
            /// getDate's result is unwrapped through Value, with no null check here.
            /// </summary>
            public DateTime GetDate()
            {
                return dataSource.getDate(columnNumber).Value;
            }

            public byte[] GetBytes()
            {
                return dataSource.GetBytes(columnNumber);
            }
        }
    }
}
