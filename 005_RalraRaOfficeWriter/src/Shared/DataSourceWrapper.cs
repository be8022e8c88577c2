/*
 * Presents a DataTable, or the first table of a DataSet, as a forward cursor over rows with typed
 * getters, and is the base that AdoMdDataReaderWrapper overrides. The cursor starts on row 0,
 * next() moves it on and rewind() returns it to row 0. The getters read through the integer
 * indexer, which returns the cell with DBNull turned into null and records in m_WasNull whether it
 * was null; next() and rewind() clear that flag, so WasNull only answers after a read on the
 * current row. Typed conversions are handed to ConvertUtil or System.Convert.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
namespace RalraRa.OfficeWriter.Shared
{

    internal class DataSourceWrapper : DataSource
    {
        /// <summary>
        /// Both stay null under the protected constructor, so a subclass using it, as
        /// AdoMdDataReaderWrapper does, overrides the members that read them, such as AfterLast and
        /// the integer indexer.
        /// </summary>
        private readonly DataRowCollection m_Rows;
        private readonly System.Data.DataTable m_Table;
        protected DataColumnCollection m_Columns;
        /// <summary>
        /// Starts at 0, so row 0 is current as soon as the wrapper is built; calling next() before
        /// the first read would skip it.
        /// </summary>
        private int m_CurrentRowIndex;
        /// <summary>
        /// Three states: -1 means no column read since the last move, 0 means the last value read
        /// was present and 1 means it was null.
        /// </summary>
        protected int m_WasNull = -1;

        /// <summary>      */
        /// Only for class derivations
        /// 	</summary>
        protected DataSourceWrapper()
        {

        }

        /// <summary>      */
        /// Constructor that wraps a ADO.Net Dataset
        /// 	</summary>
        public DataSourceWrapper(DataSet aDataSet)
        {
            // Only the first table is wrapped; any other tables in the DataSet are ignored.
            m_Table = aDataSet.Tables[0];
            m_Columns = m_Table.Columns;
            m_Rows = m_Table.Rows;
        }

        /// <summary>      */
        ///Constructor that wraps a .Net DataTable
		/// </summary>
        public DataSourceWrapper(System.Data.DataTable aDataTable)
        {
            m_Table = aDataTable;
            m_Columns = m_Table.Columns;
            m_Rows = m_Table.Rows;
        }

        #region DataSource implementation

        public override bool CanCacheDataType
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the number of columns in the data source.
        /// </summary>
        public override int ColumnCount
        {
            get
            {
                return m_Columns.Count;
            }
        }

        /// <summary>
        /// Indicates if the datasource can be rewound.
        /// </summary>
        public override bool Rewindable
        {
            get
            {
                // A plain DataTable can always be rewound; a DynamicWrapper table answers for
                // itself.
                if (!(m_Table is DynamicWrapper))
                {
                    return true;
                }
                DynamicWrapper WrapperInstance = (DynamicWrapper)m_Table;
                return WrapperInstance.Rewindable;
            }
        }

        /// <summary>
        ///  Indicates if the last column read was null.
        /// </summary>
        public override bool WasNull
        {
            get
            {
                if (m_WasNull == -1)
                {
                    // Reading WasNull before any column read on the current row throws rather than
                    // guessing.
                    throw WasNullException;
                }
                else
                {
                    return (m_WasNull > 0);
                }
            }
        }

        /// <summary>
        /// Indicates if the current row index is passed the last row
        /// </summary>
        public override bool AfterLast
        {
            get
            {
                // An empty table is AfterLast at once, and the value stays true however often
                // next() is called.
                return m_CurrentRowIndex >= m_Rows.Count;
            }
        }

        /// <summary>
        /// Returns a tabular data type based on the column name.
        /// </summary>
        public override object this[string aColumnName]
        {
            get
            {
                int Position = getColumnPosition(aColumnName);
                // DataColumnCollection.IndexOf gives -1 for an unknown name, which becomes the
                // column-not-found exception here instead of an index error further on.
                if (Position == -1)
                {
                    throw getColumnNameNotFoundException(aColumnName);
                }
                return this[Position];
            }
        }

        /// <summary>
        /// Returns a tabular data type based on the column number.
        /// </summary>
        public override object this[int aColumnIndex]
        {
            get
            {
                object ReturnValue = null;
                // Before the first row or after the last row cause the
                // "ReturnValue" to be null.
                if (m_CurrentRowIndex < m_Rows.Count)
                {
                    DataRow currentRow = m_Rows[m_CurrentRowIndex];

                    // DataRow.IsNull returns "true" if the field is NULL or it is a
                    // DBNull object.
                    if (!currentRow.IsNull(aColumnIndex))
                    {
                        ReturnValue = currentRow[aColumnIndex];
                    }
                }

                if (ReturnValue is DBNull)
                {
                    ReturnValue = null;
                }
                // A read past the last row therefore also reports WasNull as true.
                m_WasNull = ReturnValue == null ? 1 : 0;
                return ReturnValue;
            }
        }


        /// <summary>
        /// Return the column position for the corresponding column name.
        /// </summary>
        public override int getColumnPosition(string aColumnName)
        {
            return m_Columns.IndexOf(aColumnName);
        }

        /// <summary>
        /// Return the column name for the corresponding column index.
        /// </summary>
        public override string getColumnName(int aColumnIndex)
        {
            // An index outside the columns throws from the collection indexer.
            return m_Columns[aColumnIndex].ColumnName;
        }

        /// <summary>
        /// Return the OleDbType for the corresponding column index.
        /// </summary>
        public override OleDbType getColumnType(int aColumnNumber)
        {
            Type theDotNetType = m_Columns[aColumnNumber].DataType;
            return ConvertUtil.DotNetTypeToOleDbType(theDotNetType);
        }

        /// <summary>
        /// Increments the row index and if at the end of the file,
        /// sets the AfterLast boolean.
        /// </summary>
        public override bool next()
        {
            // The index grows without limit: with 3 rows, next() from row 0 returns true, true,
            // then false once the index reaches 3, and later calls keep returning false.
            m_CurrentRowIndex++;
            m_WasNull = -1;
            return !AfterLast;
        }


        /// <summary>
        /// Sets the row index back to "zero"
        /// </summary>
        public override void rewind()
        {
            // Does not consult Rewindable; callers decide whether rewinding is allowed.
            m_WasNull = -1;
            m_CurrentRowIndex = 0;
        }

        #endregion

        #region "get..." methods


        /// <summary>
        /// getString yields null for a null cell, and StringReader rejects null with
        /// ArgumentNullException.
        /// </summary>
        public override TextReader getCharacterStream(string aColumnName)
        {
            return new StringReader(getString(aColumnName));
        }

        public override TextReader getCharacterStream(int aColumnIndex)
        {
            return new StringReader(getString(aColumnIndex));
        }

        /// <summary>
        /// System.Convert returns 0 for null, so this and the other numeric getters read a null
        /// cell as 0; the caller checks WasNull to tell the two apart.
        /// </summary>
        public override SByte getSByte(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return Convert.ToSByte(dataSet);
        }

        public override SByte getSByte(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return Convert.ToSByte(dataSet);
        }

        public override short getShort(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return Convert.ToInt16(dataSet);
        }

        public override short getShort(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return Convert.ToInt16(dataSet);
        }

        public override int getInt(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return Convert.ToInt32(dataSet);
        }

        public override int getInt(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return Convert.ToInt32(dataSet);
        }

        public override long getLong(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return Convert.ToInt64(dataSet);
        }

        public override long getLong(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return Convert.ToInt64(dataSet);
        }

        public override float getFloat(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return Convert.ToSingle(dataSet);
        }

        public override float getFloat(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return Convert.ToSingle(dataSet);
        }

        public override double getDouble(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return ConvertUtil.toDouble(dataSet);
        }

        public override double getDouble(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return ConvertUtil.toDouble(dataSet);
        }

        public override decimal? getDecimal(string aColumnName)
        {
            return ConvertUtil.toDecimal(this[aColumnName]);
        }

        public override decimal? getDecimal(int aColumnIndex)
        {
            return ConvertUtil.toDecimal(this[aColumnIndex]);
        }

        /// <summary>
        /// A null cell reads as false.
        /// </summary>
        public override bool getBoolean(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return ConvertUtil.toBoolean(dataSet);
        }

        public override bool getBoolean(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return ConvertUtil.toBoolean(dataSet);
        }

        public override string getString(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return ConvertUtil.toStringValue(dataSet);
        }

        public override string getString(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return ConvertUtil.toStringValue(dataSet);
        }

        /// <summary>
        /// A null cell gives an empty array rather than null.
        /// </summary>
        public override SByte[] getSBytes(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return ConvertUtil.toSBytes(dataSet);
        }

        public override SByte[] getSBytes(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return ConvertUtil.toSBytes(dataSet);
        }

        public override byte[] GetBytes(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return ConvertUtil.ToBytes(dataSet);
        }

        public override byte[] GetBytes(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return ConvertUtil.ToBytes(dataSet);
        }

        /// <summary>
        /// Text must match ConvertUtil.toDate's single pattern or the result is null, so a null
        /// cell and an unparsable one look the same here; WasNull tells them apart.
        /// </summary>
        public override DateTime? getDate(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return ConvertUtil.toDate(dataSet);
        }

        public override DateTime? getDate(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return ConvertUtil.toDate(dataSet);
        }

        /// <summary>
        /// Time values use the same full date-and-time parse as getDate.
        /// </summary>
        public override DateTime? getTime(string aColumnName)
        {
            object dataSet = this[aColumnName];
            return ConvertUtil.toDate(dataSet);
        }

        public override DateTime? getTime(int aColumnIndex)
        {
            object dataSet = this[aColumnIndex];
            return ConvertUtil.toDate(dataSet);

        }


        /// <returns>  a Stream
        /// </returns>
        public virtual Stream getUnicodeStream(string aColumnName)
        {
            // The column is still read first, so an unknown name throws and WasNull is updated
            // before the not-implemented exception.
            object o = this[aColumnName];
            throw new NotImplementedException("Can't produce a stream -- not implemented.");
        }

        /// <returns>  a Stream
        /// </returns>
        public virtual Stream getUnicodeStream(int aColumnIndex)
        {
            object o = this[aColumnIndex];
            throw new NotImplementedException("Can't produce a stream -- not implemented.");
        }
        #endregion


        public override bool Equals(object aObject)
        {
            // Two wrappers are equal only when they wrap the same DataTable instance, which
            // includes two wrappers that both hold no table.
            if (!(aObject is DataSourceWrapper))
            {
                return false;
            }
            return m_Table == ((DataSourceWrapper)aObject).m_Table;
        }

        public override int GetHashCode()
        {
            // Wrappers over the same table return that table's hash code.
            if (m_Table != null)
            {
                return m_Table.GetHashCode();
            }
            return base.GetHashCode();
        }
    }
}
