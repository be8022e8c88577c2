/*
 * Stands in for a DataSource that has no data: every accessor returns a fixed value and reads no
 * rows. Numeric getters return 0, boolean getters false, and nullable, stream, array and name
 * getters null. String getters return a single space, so text taken from this source is one blank
 * character rather than nothing. The source reports zero columns and is never after its last row.
 * It cannot be rewound or cached, and next() reports success on every call, so the end of data is
 * never signalled through next() or AfterLast.
 */
using System;
using System.Data.OleDb;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Used as an empty DataSource, mostly if users specify MergeField[] that are not
    /// for use with ORMerge, but with the old style MERGEFIELD([]).  It is a place
    /// holder of sorts.. allowing empty data
    /// </summary>
    class DummyDataSource : DataSource
    {
        public override bool CanCacheDataType
        {
            get { return false; }
        }

        public override int ColumnCount
        {
            get { return 0; }
        }

        public override object this[int columnIndex]
        {
            get { return null; }
        }

        /// <summary>
        /// Lookup by name returns the boxed integer 1, while lookup by index returns null.
        /// </summary>
        public override object this[string columnName]
        {
            get { return 1; }
        }

        public override bool AfterLast
        {
            // Never after the last row, so NextFieldMarker.setData calls next() on this source
            // every time.
            get { return false; }
        }

        public override bool Rewindable
        {
            get { return false; }
        }
        
        public override bool WasNull
        {
            // No value is reported as database null, even from getters that return null.
            get {return false;}
        }

        public override Decimal? getDecimal(String columnName)
        {
            return null;
        }

        public override Decimal? getDecimal(int columnIndex)
        {
            return null;
        }

        public override bool getBoolean(String columnName)
        {
            return false;
        }

        public override bool getBoolean(int columnIndex)
        {
            return false;
        }

        public override sbyte getSByte(String columnName)
        {
            return 0;
        }

        public override sbyte getSByte(int columnIndex)
        {
            return 0;
        }

        public override sbyte[] getSBytes(String columnName)
        {
            return null;
        }

        public override sbyte[] getSBytes(int columnIndex)
        {
            return null;
        }

        public override byte[] GetBytes(string aColumnName)
        {
            return null;
        }

        public override byte[] GetBytes(int aColumnIndex)
        {
            return null;
        }
        
        public override TextReader getCharacterStream(String columnName)
        {
            return null;
        }

        public override TextReader getCharacterStream(int columnIndex)
        {
            return null;
        }

        public override String getColumnName(int columnIndex)
        {
            return null;
        }

        /// <summary>
        /// Reports position 1 for any name, even though ColumnCount is 0.
        /// </summary>
        public override int getColumnPosition(String columnName)
        {
            return 1;
        }

        public override OleDbType getColumnType(int columnIndex)
        {
            // Every column is described as VarChar, matching the string getters.
            return OleDbType.VarChar;
        }

        public override DateTime? getDate(String columnName)
        {
            return null;
        }

        public override DateTime? getDate(int columnIndex)
        {
            return null;
        }

        public override double getDouble(String columnName)
        {
            return 0;
        }

        public override double getDouble(int columnIndex)
        {
            return 0;
        }

        public override float getFloat(String columnName)
        {
            return 0;
        }

        public override float getFloat(int columnIndex)
        {
            return 0;
        }

        public override int getInt(String columnName)
        {
            return 0;
        }

        public override int getInt(int columnIndex)
        {
            return 0;
        }

        public override long getLong(String columnName)
        {
            return 0;
        }

        public override long getLong(int columnIndex)
        {
            return 0;
        }

        /// <summary>
        /// Declared without override, so a call made through a DataSource reference does not reach
        /// this method.
        /// </summary>
        public Object getObject(String columnName)
        {
            return null;
        }

        public Object getObject(int columnIndex)
        {
            return null;
        }

        public override short getShort(String columnName)
        {
            return 0;
        }

        public override short getShort(int columnIndex)
        {
            return 0;
        }

        public override String getString(String columnName)
        {
            // A single space, not an empty string.
            return " ";
        }

        public override String getString(int columnIndex)
        {
            return " ";
        }

        public override DateTime? getTime(String columnName)
        {
            return null;
        }

        public override DateTime? getTime(int columnIndex)
        {
            return null;
        }

        public override bool next()
        {
            // Reports a row as available on every call, but nothing moves.
            return true;
        }

        public override void rewind()
        {
            return;
        }
    }
}
