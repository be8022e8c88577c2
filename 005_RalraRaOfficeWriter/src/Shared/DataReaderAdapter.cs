using System;
using System.Data;
using System.Data.OleDb;
using System.Reflection;

namespace RalraRa.OfficeWriter.Shared
{
    #region ADO.NET IDataReader implementation
    ///<summary>
    ///This class is the abstraction facade over a structured query result.
    ///</summary>
    [DefaultMember("Item")]
    internal sealed class DataReaderAdapter : TableReaderBase
    {
        #region fields
        System.Data.IDataReader arrRecords;
        bool hasRow;
        #endregion

        #region constructors
        public DataReaderAdapter(System.Data.IDataReader reader) 
        {
            arrRecords = reader;
			
            arrCurRow = null;
			
            Next();
        }
        #endregion

        #region properties
        public override bool IsAtEnd
        {
            get
            {
                return !hasRow;
            }
        }

		/// <summary>
		/// Gets the number of columns to index.
		/// </summary>
        public override int ColumnCount
        {
            get
            {
				return arrRecords.FieldCount;
            }
        }

		/// <summary>
		/// Gets the element that is at the current row and at the specified index.
		/// </summary>
		/// <param name="index">The column index to lookup</param>
		/// <returns>The element.</returns>
        public override object GetValue(int index)
        {
			object retVal;
			if(hasRow)
			{
				retVal = arrRecords.GetValue(index);
			}
			else
			{
				throw new System.Exception(Module.DecodeString("ጯudሜgሱfቄfቘfቛgፄbcacdacdacdaåभ²२o", 2));
			}
			
			if(retVal is DBNull)
				retVal = null;
            
			if(retVal != null)
				curCols = 0;
			else
				curCols = 1;
			return retVal;
        }
        #endregion

        #region methods
        ///<summary>
        ///Advances to the next row in the underlying result set.
        ///</summary>
        ///<returns>boolean denoting whether or not there is actually another row</returns>
        public override bool Next()
        {
            curCols = -1;
            hasRow = arrRecords.Read();
            return hasRow;
        }

        public override void Reset()
        {
			//can't reset a reader
			int key = 13;
            throw new System.Exception(Module.DecodeString("जbkअaअaमapḱùẁ", key));
        }

        public override int GetOrdinal(string col)
        {
			int retVal;
            try
            {
                retVal = arrRecords.GetOrdinal(col);
            }
            catch(IndexOutOfRangeException)
            {
                retVal = -1;
            }
			return retVal;
        }

		public override OleDbType GetOleDbType(int index)
		{
            Type t = arrRecords.GetFieldType(index);
			return OleDbTypeMapper.ToOleDbType(t);
		}
        
        public override string GetName(int index)
        {
            return arrRecords.GetName(index);
        }

        public override bool Equals(object obj)
        {
            if(!(obj is DataReaderAdapter))
                return false;
            return (object)arrRecords == (object)((DataReaderAdapter)obj).arrRecords;
        }

        public override int GetHashCode()
        {
            if(arrRecords != null)
	            return arrRecords.GetHashCode();
	        
            return base.GetHashCode();
        }
        #endregion
    }
    #endregion
}
