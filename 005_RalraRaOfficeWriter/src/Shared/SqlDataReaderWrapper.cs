/*
 * Adapts a forward-only SqlDataReader to the DataSourceWrapper cursor interface. The first row is
 * read in the constructor, so the wrapper starts on row one, or with AfterLast true when there are
 * no rows. Column metadata comes directly from the reader, and getColumnType maps each field's
 * .NET type to an OleDbType through ConvertUtil. The indexer works only while a row is current; it
 * turns DBNull into null and records that in m_WasNull, which next() resets to -1.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
	
	/// <summary> Wrapper around a .NET SqlDataReader which provides 2 dimension getObject(r,c) semantics
	/// in the form of getObject(c)  where the 2 dimension semantics are
	/// achived by cursoring through the forward-only dataReader.
	/// 
	/// </summary>
	internal sealed class SqlDataReaderWrapper:DataSourceWrapper
	{
		private readonly SqlDataReader m_Source;
		/// <summary>
		/// Holds the result of the latest Read(). AfterLast and the indexer both depend on it.
		/// </summary>
		private bool mLastRead;
		
		public SqlDataReaderWrapper(SqlDataReader aDataReader)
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
		
		public override void  rewind()
		{
			// A forward-only reader cannot restart, which matches Rewindable returning false.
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
			try
			{
				return m_Source.GetOrdinal(aColumnName);
			}
			//SqlDataReader's GetOrdinal throws IndexOutOfRange, we 'll return -1 instead (just like OleDb)
			catch (System.IndexOutOfRangeException)
			{
				return - 1;
			}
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
            SqlDataReaderWrapper otherRs = aObject as SqlDataReaderWrapper;
			if ((System.Object) (otherRs) == null)
			{
				return false;
			}
			// Equality and GetHashCode both follow the wrapped reader, so two wrappers around one
			// reader compare equal.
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
