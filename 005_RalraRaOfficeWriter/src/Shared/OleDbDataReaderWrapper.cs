/*
 * Adapts a forward-only OleDbDataReader to the DataSourceWrapper cursor interface. The constructor
 * reads the first row at once, so a reader with rows starts on row one and an empty reader starts
 * with AfterLast true. m_Columns is left null, so column names, positions, counts and types come
 * straight from the reader. Field types are mapped to an OleDbType through ConvertUtil. The
 * indexer turns DBNull into null and sets m_WasNull; next() resets it to -1.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
	
	/// <summary> Wrapper around a .NET OleDbDataReader which provides 2 dimension getObject(r,c) semantics
	/// in the form of getObject(c)  where the 2 dimension semantics are
	/// achieved by cursoring through the forward-only dataReader.
	/// 
	/// </summary>
	internal class OleDbDataReaderWrapper:DataSourceWrapper
	{
		private OleDbDataReader m_Source;
		/// <summary>
		/// Holds the result of the latest Read(). It is false both after the last row and when the
		/// reader had no rows.
		/// </summary>
		private bool mLastRead;
		
		public OleDbDataReaderWrapper(OleDbDataReader aDataReader)
		{
			m_Source = aDataReader;
			m_Columns = null;
			next();
		}
		
		public override bool next()
		{
			m_WasNull = - 1;
			mLastRead = m_Source.Read();
			return mLastRead;
		}
		
		
		public override void rewind()
		{
			// The reader cannot go back, so callers should check Rewindable, which returns false
			// here.
			throw new System.Exception("Rewind called on a non-forward data source");
		}
		
		public override bool Rewindable
		{
			get
			{
				return false;
			}
			
		}
		
		public override bool AfterLast
		{
			get
			{
				return !mLastRead;
			}
			
		}
		
		public override int getColumnPosition(System.String aColumnName)
		{
			return m_Source.GetOrdinal(aColumnName);
		}
		
		public override OleDbType getColumnType(System.Int32 aColumnNumber)
		{
			System.Type t = m_Source.GetFieldType(aColumnNumber);
			return ConvertUtil.DotNetTypeToOleDbType(t);
		}
		
		public override System.String getColumnName(int aColumnIndex)
		{
			return m_Source.GetName(aColumnIndex);
		}
		
		public int getColumnCount()
		{
			return m_Source.FieldCount;
		}

		public override int ColumnCount {
			get{
				return m_Source.FieldCount;
			}
		}
		
		public override object this[int aColumnIndex]
		{
			get
			{
				if (!mLastRead)
				{
					throw new System.Exception("Cursor is before first row or after last row");
				}
				
				object value_Renamed = m_Source.GetValue(aColumnIndex);
				if (value_Renamed is System.DBNull)
				{
					value_Renamed = null;
				}
				
				m_WasNull = (value_Renamed == null) ? 1 : 0;
				return value_Renamed;
			}
		}
		
		public override bool Equals(System.Object aObject)
		{
            OleDbDataReaderWrapper otherRs = aObject as OleDbDataReaderWrapper;
			if ((System.Object) (otherRs) == null)
			{
				return false;
			}
			return m_Source == otherRs.m_Source;
		}
		
		public override int GetHashCode()
		{
			if (m_Source != null)
				return m_Source.GetHashCode();
			return base.GetHashCode();
		}
	}
}
