using System;
using System.Data;

namespace RalraRa.OfficeWriter.Shared
{
        ///<summary>
        /// IDataProxy type for a dataview.  
        ///</summary>
        internal class DataViewReader : DataTableReader
    {
        private DataView m_DataView;
        private int m_Position;

        /// <summary>
        /// Constructor from a dataview.
        /// </summary>
        public DataViewReader(DataView dv) 
        {
            m_DataView= dv;
            m_dcColumns= m_DataView.Table.Columns;
            m_Position= 0;
        }

      /// <summary>
        /// Moves to the next row in the dataview.
      /// </summary>
        public override bool MoveNext()
        {
                m_Current = -1;
                if (m_Position < m_DataView.Count)
                {
                    m_Position++;
                }
                return m_Position < m_DataView.Count ? true : false;
        }

        /// <summary>
        /// Resets the dataview reader.
        /// </summary>
        public override void Reset()
        {
                m_Position= 0;
        }

        public override bool IsEOF
        {
            get{return m_Position>= m_DataView.Count;}
        }
/// <summary>
/// Gets a value in the dataview.
/// </summary>
        public override object this[int i]
        {
            get
            {
                if (IsEOF)
                {
                    throw new Exception("The reader has no current row.");
                }
                object ret = m_DataView[m_Position][i];
                if (ret is System.DBNull)
                {
                    ret = null;
                }
                m_Current = (ret == null) ? 1 : 0;
                return ret;
            }
        }
        /// <summary>
        /// Determines if the DataView can be used as a datasource.
        /// </summary>
        public override bool Equals(object obj)
        {
                if(!(obj is DataViewReader))
                {
                    return false;
                }
                DataView lDataView= (DataView) ((DataViewReader)obj).m_DataView;
                return (m_DataView == lDataView);
        }

        /// <summary>
        /// Gives the dataview a simple hashcode.
        /// </summary>
        public override int CreateHashCode()
        {
            return m_DataView != null ? m_DataView.GetHashCode() : base.CreateHashCode();
        }
    }
}
