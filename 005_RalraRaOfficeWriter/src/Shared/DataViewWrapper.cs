/*
 * Presents a DataView as a row cursor for DataSourceWrapper: an index picks the current row and
 * the indexer reads one column of that row. The indexer turns DBNull into null and records the
 * result in m_WasNull. Row 0 is current from construction, so the first next() moves to the second
 * row, and rewind() returns to row 0.
 */
using System;
using System.Data;

namespace RalraRa.OfficeWriter.Shared
{
	
	/// <summary> Wrapper around a .NET DataView, which matches the 2 dimension getObject(r,c) semantics more
	/// closely.
	/// 
	/// </summary>
	internal class DataViewWrapper:DataSourceWrapper
	{
		private DataView m_Source;
		private int m_CurrentRowIndex;
		
		
		public DataViewWrapper(DataView aView)
		{
			m_Source = aView;
			m_Columns = m_Source.Table.Columns;
			m_CurrentRowIndex = 0;
		}
		
		
		public override bool next()
		{
			// -1 marks the null state as unknown until a column of the new row is read.
			m_WasNull = - 1;
			
			if (m_CurrentRowIndex < m_Source.Count)
			{
				m_CurrentRowIndex++;
			}
			
			// The index stops once it reaches Count. With 3 rows, successive calls move it from 0
			// to 1, 2 and 3 and return true, true, false.
			return (m_CurrentRowIndex < m_Source.Count);
		}
		
		
		public override void  rewind()
		{
			m_CurrentRowIndex = 0;
		}
				
		
		public override bool Rewindable
		{
			get
			{
				return true;
			}
			
		}
		
		public override bool AfterLast
		{
			get
			{
				return m_CurrentRowIndex >= m_Source.Count;
			}
			
		}

		public override object this[int aColumnIndex]
		{
			get
			{
				if (this.AfterLast)
				{
					throw new System.Exception("Cursor is after last row");
				}
				
				object value_Renamed = m_Source[m_CurrentRowIndex][aColumnIndex];
				if (value_Renamed is System.DBNull)
				{
					value_Renamed = null;
				}
				
				m_WasNull = (value_Renamed == null) ? 1 : 0;
				
				return value_Renamed;
			}
			
		}
		public override bool Equals(object aObject)
		{
            DataViewWrapper otherCol = aObject as DataViewWrapper;
			if ((System.Object) (otherCol) == null)
			{
				return false;
			}
			
			// Two wrappers are equal only when both wrap the same DataView object.
			return m_Source == otherCol.m_Source;
		}
		
		public override int GetHashCode()
		{
			if (m_Source != null)
				return m_Source.GetHashCode();
			return base.GetHashCode();
		}
	}
}
