using System;
using RalraRa.OfficeWriter.Shared;
using System.Data;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
    [System.Reflection.DefaultMember("Item")]
    internal class TableReaderBase : IDataRecord
    {
        #region Instance Fields
        protected DataTable myTable;
        protected DataColumnCollection myColumns;
        protected DataRowCollection myRows;
        protected int currentRow;
        protected int currentIndex = -1;
        #endregion

        #region Constructors

        protected TableReaderBase() { }

        /// <summary>
        /// Create a new datatable from a dataset 
        /// </summary>
        /// <param name="ds">Dataset to get the datatable from</param>
		public TableReaderBase(DataSet ds)
        {
        	myTable = ds.Tables[0];
			myColumns = myTable.Columns;
        	myRows = myTable.Rows;
        }

        /// <summary>
        /// Create a new datatable
        /// </summary>
        /// <param name="dt">Base table</param>
        public TableReaderBase(DataTable dt)
        {
        	myTable = dt;
        	myColumns = myTable.Columns;
        	myRows = myTable.Rows;
        }
        #endregion

        /// <summary>
        /// Number of columns in the table
        /// </summary>
        public override int ColumnCount
        {
            get { return myColumns.Count; }
        }

        /// <summary>
        /// Was the last value read null.  Throws when no value has been read yet.
        /// </summary>
        public override bool HasCurrentRow
        {
            get
            {
            	if (currentIndex == -1) throw IDataRecord.CreateNoValueReadException();
            	if (currentIndex <= 0) return false;
            	return true;
            }
        }

        /// <summary>
        /// Has the cursor moved past the last row
        /// </summary>
        public override bool HasMoreRecords
        {
            get { return currentRow >= myRows.Count; }
        }

        /// <summary>
        /// Get the field at the index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Type Dependent, null for null values
        /// </returns>
        public override object GetValue(int index)
        {
        	object o = null;
        	if (currentRow < myRows.Count)
        	{
        		DataRow dr = myRows[currentRow];
				if (!dr.IsNull(index))
        		{
					o = dr[index];
        		}
        	}
        	if (o is DBNull) o = null;
        	currentIndex = (o == null) ? 1 : 0;

        	return o;
        }

        /// <summary>
        /// Get a field by name
        /// </summary>
        /// <param name="name">field name to get</param>
        /// <returns>Index of the field, or -1 if there is no such field
        /// </returns>
        public override int GetOrdinal(string name)
        {
        	return myColumns.IndexOf(name);
        }

        /// <summary>
        /// Get the OleDbType
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>OleDbType for the given index</returns>
        public override OleDbType GetFieldType(int index)
        {
        	Type t = myColumns[index].DataType;
        	return OleDbTypeMapper.ToOleDbType(t);
        }

        /// <summary>
        /// Get the name for a field
        /// </summary>
        /// <param name="index">Get the field name by index</param>
        /// <returns>String denoting the fields name.</returns>
        public override string GetFieldName(int index)
        {
        	return myColumns[index].ColumnName;
        }

        /// <summary>
        /// Get the next row
        /// </summary>
        /// <returns>True if more records are held.  False if not.</returns>
        public override bool GetNextRecord()
        {
			currentRow++;
			currentIndex = -1;
			return !HasMoreRecords;
        }

        /// <summary>
        /// Initialize the cursor (if supported)
        /// </summary>
        public override void InitCursor()
        {
        	currentIndex = -1;
			currentRow = 0;
        }

        /// <summary>
        /// Get the short, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Short value
        /// </returns>
        public override short GetShort(int index)
        {
			object val = GetValue(index);
        	return Convert.ToInt16(val);
        }

        /// <summary>
        /// Get the Int, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Int value
        /// </returns>
        public override int GetInt(int index)
        {
        	object o = GetValue(index);
        	return Convert.ToInt32(o);
        }

        /// <summary>
        /// Get the long, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Long value
        /// </returns>
        public override long GetLong(int index)
        {
        	object o = GetValue(index);
        	return Convert.ToInt64(o);
        }

        /// <summary>
        /// Get the Float, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Float value
        /// </returns>
        public override float GetFloat(int index)
        {
        	object o = GetValue(index);
        	return Convert.ToSingle(o);
        }

        /// <summary>
        /// Get the Double, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Double value
        /// </returns>
        public override double GetDouble(int index)
        {
        	object o = GetValue(index);
        	return OleDbTypeMapper.ToDouble(o);
        }

        /// <summary>
        /// Get the Boolean, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Boolean value
        /// </returns>
        public override bool GetBoolean(int index)
        {
        	object o = GetValue(index);
        	return OleDbTypeMapper.ToBoolean(o);
        }

        /// <summary>
        /// Get the String, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>String value
        /// </returns>
        public override string GetString(int index)
        {
        	object o = GetValue(index);
        	return OleDbTypeMapper.ToString(o);
        }

        /// <summary>
        /// Get the byte array, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>byte[] value
        /// </returns>
        public override sbyte[] GetBinaryBuffer(int index)
        {
        	object o = GetValue(index);
        	return OleDbTypeMapper.ToSByteArray(o);
        }

        public override byte[] GetBuffer(int index)
        {
        	object o = GetValue(index);
        	return OleDbTypeMapper.ToByteArray(o);
        }

        /// <summary>
        /// Get the Date, at the given index
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>DateTime value
        /// </returns>
        public override DateTime? GetDate(int index)
        {
			object o = GetValue(index);
        	return OleDbTypeMapper.ToDate(o);
        }

        /// <summary>
        /// Is this equal to another object.
        /// </summary>
        /// <param name="o">Object to compare against.</param>
        /// <returns>True if they are equal, false if not.</returns>
        public override bool Equals(object o)
        {
        	if (!(o is TableReaderBase)) return false;
			return myTable == ((TableReaderBase)o).myTable;
        }

        /// <summary>
        /// A properly functioning hashing function.
        /// </summary>
        /// <returns>The int  hashcode value for this object.</returns>
        public override int GetHashCode()
        {
            if(myTable != null)
                return myTable.GetHashCode();
            return base.GetHashCode();
        }
    }
}
