using System;
using System.Data;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
    [System.Reflection.DefaultMember("Item")]
    internal sealed class DataReaderAdapter2 : TableReaderBase
    {
        #region Instance Fields
        private IDataReader myReader;
        private bool hasRecord;
        #endregion

        #region Instance Methods
        /// <summary>
        /// Get the next record
        /// </summary>
        /// <returns>True if a record was read.</returns>
        /// <exception cref="SARuntimeException">The reader failed.</exception>
        public override bool GetNextRecord()
        {
            bool read;
            currentIndex = -1;
            try
            {
                read = myReader.Read();
            }
            catch (Exception ex)
            {
                throw new SARuntimeException("", ex);
            }
            hasRecord = read;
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
                int count;
                try
                {
                    count = myReader.FieldCount;
                }
                catch (Exception ex)
                {
                    throw new SARuntimeException("", ex);
                }
                return count;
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
        /// 
        /// If the reader fails, its exception is wrapped in an SARuntimeException.
        /// </returns>
        public override int GetOrdinal(string name)
        {
            int index;
            try
            {
                index = myReader.GetOrdinal(name);
            }
            catch ( Exception ex )
            {
                throw new SARuntimeException("", ex);
            }
            return index;
        }

        /// <summary>
        /// Get the OleDb type based on the type of the data returned.
        /// </summary>
        /// <param name="index">Index of the field (always use GetOrdinal)</param>
        /// <returns>The OleDbType for the given column, based on the Type returned by the query.</returns>
        public override OleDbType GetFieldType(int index)
        {
            Type t;
            try
            {
                t = myReader.GetFieldType(index);
            }
            catch (Exception ex)
            {
                throw new SARuntimeException("", ex);
            }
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
            try
            {
                toRet = myReader.GetValue(index);
            }
            catch (Exception ex)
            {
                throw new SARuntimeException("", ex);
            }
            if (toRet is DBNull)
            {
                toRet = null;
            }
            currentIndex = (toRet == null) ? 1 : 0;
            return toRet;

        }

        public override string GetFieldName(int index)
        {
            string name = null;
            try
            {
                name = myReader.GetName(index);
            }
            catch (Exception ex)
            {
                throw new SARuntimeException("", ex);
            }
            return name;
        }
        #endregion
    }
}
