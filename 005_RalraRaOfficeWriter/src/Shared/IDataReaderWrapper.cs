using System;
using System.Data;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared {

  /// <summary>
  /// Presents a forward-only IDataReader as a data source; it can only ever be read once, front to
  /// back.
  /// </summary>
  internal sealed class IDataReaderWrapper : DataSourceWrapper {

    private readonly IDataReader m_Source;

    //; this field was added to track whether the cursor is before, on, or after the current/end record.
    //; this allows the Rewindable and AfterLast properties to function correctly.
    private bool mLastRead;
    
    /// <summary>
    /// The reader is advanced once here, so after construction the cursor already sits on the first
    /// row, or AfterLast is true if there are none.
    /// </summary>
    public IDataReaderWrapper(IDataReader aDataReader) {
			m_Source = aDataReader;
			m_Columns = null;
			next(); //; call next initially, to start cursor on first record (just as this class assumes)
    }

    public override bool Rewindable {
			get {
				return false;
			}
		}

    /// <summary>
    /// True both after the last row and for an empty result, since no row is currently loaded.
    /// </summary>
    public override bool AfterLast {
			get {
				return !mLastRead;
			}
		}

		public override int ColumnCount {
			get {
				return m_Source.FieldCount;
			}
		}

    public override object this[int aColumnIndex] {
      get {
        // Reading a column is only valid while Read last returned true.
        if (!mLastRead) {
          throw new System.Exception("Cursor is before first row or after last row");
        }
				object o = m_Source.GetValue(aColumnIndex);
				if (o is DBNull) {
					o =  null;
				}
				// Records 1 for null, 0 for a value; -1 means no column read since the last next.
				m_WasNull = o == null ? 1 : 0;
				return o; 
			}
		}

    public override bool next() {
      m_WasNull = -1;
      mLastRead = m_Source.Read();
      return mLastRead;
    }
    
    // always throws an exception... rewind is not supported on forward-only resultsets
    public override void rewind() {
      throw new System.Exception("Rewind called on a non-forward data source");
    }
	
    /// <summary>
    /// A missing column name is reported as -1 instead of an exception.
    /// </summary>
    public override int getColumnPosition(string aColumnName) {
      try {
        return m_Source.GetOrdinal(aColumnName);
	  } catch (System.IndexOutOfRangeException) {
        return -1;
	  } catch (System.ArgumentException) {
        // DataTableReader reports an unknown name this way.
        return -1;
			} 
		}
		
		public override System.Data.OleDb.OleDbType getColumnType(int aColumnNumber) {
			Type o = m_Source.GetFieldType(aColumnNumber);
			return ConvertUtil.DotNetTypeToOleDbType(o);
		}
		
		public override System.String getColumnName(int aColumnIndex) {
			return m_Source.GetName(aColumnIndex);
		}
    
		public override bool Equals(object aObject) {
			if (!(aObject is IDataReaderWrapper))
				return false;
			// Two wrappers are equal only when they wrap the same reader instance.
			return (object)m_Source == (object)((IDataReaderWrapper)aObject).m_Source;
		}
		
		public override int GetHashCode() {
			if (m_Source != null)
				return m_Source.GetHashCode();
			return base.GetHashCode();
		}
  }
}
