using System;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
    [System.Reflection.DefaultMember("Item")]
    internal class OleDbReaderAdapter : TableReaderBase
    {
        #region Instance Fields
        private OleDbDataReader myReader;
        private bool hasRecord;
        #endregion

        #region Constructors
        public OleDbReaderAdapter(OleDbDataReader reader)
        {
            myReader = reader;
            myColumns = null;

            GetNextRecord();
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Get the next record
        /// </summary>
        /// <returns>True if a record was read.</returns>
        public override bool GetNextRecord()
        {
            currentIndex = -1;
            hasRecord = myReader.Read();
            return hasRecord;
        }

        /// <summary>
        /// This method is not supported in IDataReader and will always throw an exception.
        /// </summary>
        /// <exception cref="Exception">IDataReader does not support this method.</exception>
        public override void InitCursor()
        {
            throw new Exception("");
        }

        /// <summary>
        /// Has the reader run out of records?
        /// </summary>
        public override bool HasMoreRecords
        {
            get 
            {
                return !hasRecord;
            }
        }


        /// <summary>
        /// Number of columns in the reader
        /// </summary>
        public override int ColumnCount
        {
            get
            {
                return myReader.FieldCount;
            }
        }

        /// <summary>
        /// Getting the ordinal is the most performant way of getting the fields by index.
        /// When looping over tables, you should always first call GetOrdinal, which will
        /// give you an int, then use that int for subsequent calls to this provider.
        /// 
        /// This method is expensive, so should not be used during processing loops.
        /// </summary>
        /// <param name="name">Name of the field to get.</param>
        /// <returns>Will return the int index of the field.  This is used for subsequent 
        /// calls to the provider for getting field values.
        /// </returns>
        public override int GetOrdinal(string name)
        {
            return myReader.GetOrdinal(name);
        }

        /// <summary>
        /// Get the OleDb type based on the type of the data returned.
        /// </summary>
        /// <param name="index">Index of the field (always use GetOrdinal)</param>
        /// <returns>The OleDbType for the given column, based on the Type returned by the query.</returns>
        public override OleDbType GetFieldType(int index)
        {
            Type t = myReader.GetFieldType(index);
            return OleDbTypeMapper.ToOleDbType(t);
        }

        /// <summary>
        /// Returns the field by index.
        /// 
        /// This method is much more expensive than GetInt, GetFloat, etc
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>The value of the field, null for null values.</returns>
        public override object GetValue(int index)
        {
            object toRet = null;

            if (!hasRecord)
                throw new Exception("");
            toRet = myReader.GetValue(index);
            if (toRet is DBNull)
            {
                toRet = null;
            }
            currentIndex = (toRet == null) ? 1 : 0;
            return toRet;

        }

        public override string GetFieldName(int index)
        {
            return myReader.GetName(index);
        }

        public override bool Equals(object o)
        {
            if (!(o is OleDbReaderAdapter)) return false;
            //Super fast reference check.
            return (myReader == ((OleDbReaderAdapter)o).myReader);
        }
        public override int GetHashCode()
        {
            if (myReader != null)
                return myReader.GetHashCode();
            return base.GetHashCode();
        }
        #endregion
    }
}
