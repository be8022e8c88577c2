/*
 * Exposes an Array2D as a rewindable DataSource with named columns. The constructor builds a
 * case-insensitive lookup from column names to indexes, or gives blank names sized to the data's
 * column count when no names are given. The row cursor starts at 0, so the first row is current
 * before any call to next. next moves forward, rewind returns to 0, and AfterLast compares against
 * a row count taken at construction. Most typed getters resolve a name to an index and read
 * through the int indexer, which checks the range, returns null past a column's end and records
 * the null state for WasNull.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

using RalraRa.OfficeWriter.WordWriter;


namespace RalraRa.OfficeWriter.Shared
{
    abstract class ArrayWrapperBase : DataSource
    {
        /// <summary>
        /// Fixed at construction from MaxRows, the longest column's length, so AfterLast uses this
        /// count even where a column holds fewer values.
        /// </summary>
        private readonly int m_NumRows;

        /// <summary>
        /// Zero-based index of the current row; because it starts at 0, values can be read before
        /// next is ever called.
        /// </summary>
        protected int m_CurrentRow = 0;
        private readonly Array2D mData;
        /// <summary>
        /// Stays -1 until some value has been read through the int indexer, then holds 1 if that
        /// value was null and 0 otherwise.
        /// </summary>
        private int m_WasNull = -1;
        private readonly string[] columns;
        /// <summary>
        /// Keys are upper-cased names; if two names differ only in case, the later index wins
        /// because each assignment overwrites the earlier one.
        /// </summary>
        private readonly IDictionary<string, int> columnsUppercaseLookup;

        protected ArrayWrapperBase(Array2D aData, string[] aColumns)
        {
            columns = aColumns;
            columnsUppercaseLookup = new Dictionary<string, int>();
            // Without names, every column gets an empty name and the lookup stays empty, so every
            // name lookup gives -1 and the name-based getters throw.
            if (columns == null)
            {
                columns = new string[aData.MaxCols];
                for (int i = 0; i < columns.Length; i++) 
                {
                    columns[i] = string.Empty;
                }
            }
            else
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    // Null names are left out of the lookup, so such a column can only be reached
                    // by its index.
                    if (columns[i] != null)
                    {
                        columnsUppercaseLookup[columns[i].ToUpper()] = i;
                    }
                }
            }
            mData = aData;
            m_NumRows = mData.MaxRows;
        }

        public sealed override int ColumnCount
        {
            get
            {
                if (columns == null) { return -1;}
                return columns.Length;
            }
        }

        public sealed override bool Rewindable
        {
            get { return true; }
        }

        public sealed override bool AfterLast
        {
            // With 3 rows, the cursor goes 0, 1, 2, and the third call to next moves it to 3,
            // which is after last.
            get { return (m_CurrentRow >= m_NumRows); }
        }

        public sealed override bool CanCacheDataType
        {
            // A column's type comes from the value in the current row, as getColumnType shows, so
            // it can change from one row to the next.
            get { return false; }
        }

        public sealed override bool WasNull
        {
            get
            {
                if (m_WasNull == -1)
                {
                    throw WasNullException;
                }
                if (m_WasNull > 0) return true;
                return false;
            }
        }

        public sealed override object this[string aColumnName]
        {
            get
            {
                int col = getColumnPosition(aColumnName);
                // An unknown name throws here rather than reading as null.
                if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
                return this[col];
            }
        }

        public sealed override object this[int aColumnIndex]
        {
            get
            {
                RangeCheck(aColumnIndex);
                object val = null;
                // Rows beyond this column's own length read as null without calling getObject; for
                // example, a column of 2 values read at row 3 gives null.
                if (m_CurrentRow < mData.getNumberOfRows(aColumnIndex))
                {
                    val = mData.getObject(aColumnIndex, m_CurrentRow);
                }
                // Every indexed read, including those made by the typed getters and getColumnType,
                // overwrites the flag that WasNull reports.
                m_WasNull = (val == null) ? 1 : 0;
                return val;
            }
        }

        private void RangeCheck(int aColumnIndex)
        {
            // Valid indexes run from 0 to ColumnCount - 1, which is the length of the names array
            // and not necessarily the data's MaxCols.
            if (aColumnIndex < 0 || aColumnIndex >= ColumnCount)
            {
                throw getInvalidColumnPosition(aColumnIndex);
            }
        }

        public sealed override int getColumnPosition(string aColumnName)
        {
            if (columns == null)
            {
                return -1;
            }

            int index;
            // Both the stored names and the query are upper-cased, so "Name" and "NAME" match; a
            // null aColumnName throws NullReferenceException at ToUpper.
            if (columnsUppercaseLookup.TryGetValue(aColumnName.ToUpper(), out index))
            {
                return index;
            }

            return -1;
        }

        public override string getColumnName(int aColumnIndex)
        {
            if (columns == null) { return null; }
            // No range check is made here, so an index outside the names array throws
            // IndexOutOfRangeException from the array access.
            return columns[aColumnIndex];
        }

        public sealed override OleDbType getColumnType(int aColumnIndex)
        {
            // This reads the current row's value, so it also updates WasNull; a null value maps to
            // OleDbType.Empty.
            object val = this[aColumnIndex];
            if (val == null) return OleDbType.Empty;
            return ConvertUtil.DotNetTypeToOleDbType(val.GetType());
        }

        public sealed override bool next()
        {
            // The cursor is incremented first, then the method reports whether the new row exists.
            m_CurrentRow++;
            return !AfterLast;
        }

        public sealed override void rewind()
        {
            // Only the cursor is reset; the null flag keeps the state left by the last read.
            m_CurrentRow = 0;
        }

        public sealed override TextReader getCharacterStream(string aColumnName)
        {
            // The text comes from getString, so the same null and conversion rules apply to the
            // reader.
            return new StringReader(getString(aColumnName));
        }

        public sealed override TextReader getCharacterStream(int aColumnIndex)
        {
            return new StringReader(getString(aColumnIndex));
        }

        public sealed override sbyte getSByte(string aColumnName)
        {
            // Each name-based getter resolves the index the same way, throws when the name is
            // unknown, and hands the index to its int overload.
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getSByte(col);
        }

        public sealed override sbyte getSByte(int aColumnIndex)
        {
            // Convert.ToSByte turns a null value into 0 and throws OverflowException for values
            // outside -128..127, such as 200.
            return System.Convert.ToSByte(this[aColumnIndex]);
        }

        public sealed override short getShort(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getShort(col);
        }

        public sealed override short getShort(int aColumnIndex)
        {
            // The same Convert rules apply here: null gives 0, and a value such as 40000 overflows
            // Int16.
            return System.Convert.ToInt16(this[aColumnIndex]);
        }

        public sealed override int getInt(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getInt(col);
        }

        public sealed override int getInt(int aColumnIndex)
        {
            return System.Convert.ToInt32(this[aColumnIndex]);
        }

        public sealed override long getLong(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getLong(col);
        }

        public sealed override long getLong(int aColumnIndex)
        {
            return System.Convert.ToInt64(this[aColumnIndex]);
        }

        public sealed override float getFloat(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getFloat(col);
        }

        public sealed override float getFloat(int aColumnIndex)
        {
            return System.Convert.ToSingle(this[aColumnIndex]);
        }

        public sealed override double getDouble(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getDouble(col);
        }

        public sealed override double getDouble(int aColumnIndex)
        {
            return ConvertUtil.toDouble(this[aColumnIndex]);
        }

        public sealed override decimal? getDecimal(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getDecimal(col);
        }

        public sealed override decimal? getDecimal(int aColumnIndex)
        {
            return ConvertUtil.toDecimal(this[aColumnIndex]);
        }

        public sealed override bool getBoolean(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getBoolean(col);
        }

        public sealed override bool getBoolean(int aColumnIndex)
        {
            // A null value is passed to the converter as false instead of null.
            return ConvertUtil.toBoolean(this[aColumnIndex] ?? false);
        }

        public sealed override string getString(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getString(col);
        }

        public sealed override string getString(int aColumnIndex)
        {
            // A null value is passed to the converter as an empty string.
            return ConvertUtil.toStringValue(this[aColumnIndex] ?? "");
        }

        public sealed override sbyte[] getSBytes(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getSBytes(col);
        }

        public sealed override sbyte[] getSBytes(int aColumnIndex)
        {
            return ConvertUtil.toSBytes(this[aColumnIndex]);
        }

        public sealed override byte[] GetBytes(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return GetBytes(col);
        }

        public sealed override byte[] GetBytes(int aColumnIndex)
        {
            return ConvertUtil.ToBytes(this[aColumnIndex]);
        }

        public sealed override System.DateTime? getDate(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getDate(col);
        }

        public sealed override System.DateTime? getDate(int aColumnIndex)
        {
            // A null value becomes a default DateTime, and .Value throws InvalidOperationException
            // if the converter's nullable result has no value.
            object val = this[aColumnIndex] ?? new System.DateTime();

            return ConvertUtil.toDate(val).Value;
        }

        public sealed override System.DateTime? getTime(string aColumnName)
        {
            int col = getColumnPosition(aColumnName);
            if (col == -1) { throw getColumnNameNotFoundException(aColumnName); }
            return getTime(col);
        }

        public sealed override System.DateTime? getTime(int aColumnIndex)
        {
            // Time values are not read at all; the name-based overload resolves the column first
            // and then reaches this same exception.
            throw new SAException("Function not supported");
        }
    }
}
