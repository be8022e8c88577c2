using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
    [System.Reflection.DefaultMember("Item")]
    internal sealed class SqlDataReaderAdapter : TableReaderBase
    {
        #region Instance Fields
        private SqlDataReader myReader;
        private bool hasRecord;
        #endregion

        #region Constructors
        /// <summary>
        /// Create a new reader and setup.
        /// </summary>
        /// <param name="reader">Datareader of event.</param>
        public SqlDataReaderAdapter(SqlDataReader reader)
        {
            myReader = reader;
            myColumns = null;

            GetNextRecord();
        }
        #endregion

        #region Implemented abstract methods
        /// <summary>
        /// Is there another record?
        /// </summary>
        /// <returns>True if the reader can read, otherwise false.</returns>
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

        public override bool HasMoreRecords
        {
            get
            {
                return !hasRecord;
            }
        }

        /// <summary>
        /// Get the number of columns on this row.
        /// </summary>
        public override int ColumnCount
        {
            get
            {
                return myReader.FieldCount;
            }
        }

        /// <summary>
        /// Gets the index of a specific named field.
        /// </summary>
        /// <param name="name">The field name.</param>
        /// <returns>The index of the named field.</returns>
        public override int GetOrdinal(string name)
        {
            try
            {
                int index = myReader.GetOrdinal(name);
                return index;
            }
            catch (IndexOutOfRangeException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Get the OleDbType from the field index.
        /// </summary>
        /// <param name="index">Index of the field.</param>
        /// <returns>Will return the OleDbType of the field.</returns>
        public override OleDbType GetFieldType(int index)
        {
            Type t = myReader.GetFieldType(index);
            return OleDbTypeMapper.ToOleDbType(t);
        }

        /// <summary>
        /// Get a field by index
        /// </summary>
        /// <param name="index">Index of the field.</param>
        /// <returns>The value held in the database.</returns>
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

        /// <summary>
        /// Get the field name
        /// </summary>
        /// <param name="index">Index of the field name to get.</param>
        /// <returns>The string name of the field.</returns>
        public override string GetFieldName(int index)
        {
            return myReader.GetName(index);
        }
        #endregion

        public override bool Equals(object o)
        {
            if (!(o is SqlDataReaderAdapter)) return false;
            //Super fast reference compare.
            return (myReader == ((SqlDataReaderAdapter)o).myReader);
        }
        public override int GetHashCode()
        {
            if (myReader != null)
                return myReader.GetHashCode();
            return base.GetHashCode();
        }
    }
}
