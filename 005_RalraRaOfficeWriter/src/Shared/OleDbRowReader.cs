using System;
using System.Data.OleDb;
using System.Data;

namespace RalraRa.OfficeWriter.Shared
{
        ///<summary>
        /// IDataProxy for a generic OleDbDataReader.
        ///</summary>
        internal class OleDbRowReader : DataTableReader
    {
        private OleDbDataReader m_dr;
        private bool m_EOF;

        /// <summary>
        /// Constructor from an OleDbDataReader.
        /// </summary>
        public OleDbRowReader (System.Data.OleDb.OleDbDataReader dr)
        {
            m_dr=dr;
            m_dcColumns= null;
            MoveNext();
        }
        
        /// <summary>
        /// Moves to the next row in the OleDbDataReader
        /// </summary>
        public override bool MoveNext()
        {
            m_Current=-1;
            m_EOF=m_dr.Read();
            return m_EOF;
        }
        
        /// <summary>
        /// Unimplemented
        /// </summary>
        public override void Reset()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        /// <summary>
        /// Determines if the cursor is at the end of the OleDbDataReader
        /// </summary>
        public override bool IsEOF
        {
            get{return !m_EOF;}
        }
       
        /// <summary>
        /// Gets a value from the OleDbDataReader
        /// </summary>
        public override object this[int i]
        {
            get
            {
                if(m_EOF)
                {
                    object tmp= m_dr.GetValue(i);
                    if(tmp is System.DBNull)
                    {
                        tmp=null;
                    }
                    m_Current= tmp==null ? 1 : 0 ;
                    return tmp;
                }
                else
                {
                    throw new Exception("The method or operation is not implemented.");
                }
            }
        }
        /// <summary>
        /// Determines if the OleDbDataReader can be used as a datasource.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(!(obj is OleDbRowReader))
            {
                return false;
            }
            return this.m_dr== ((OleDbRowReader)obj).m_dr;
        }
        
        /// <summary>
        /// Gives the OleDbDataReader a simple hashcode.
        /// </summary>
        public override int CreateHashCode()
        {
            return m_dr!=null ? m_dr.GetHashCode(): base.CreateHashCode();
        }

        public override int GetOrdinal(string colName)
        {
            return m_dr.GetOrdinal(colName);
        }

        public override OleDbType GetType(int ordinal)
        {
            Type propertyType = m_dr.GetFieldType(ordinal);
            return OleDbTypeMapper.ConvertTypeToOleDbType(propertyType);
        }

        public override string GetName(int ordinal)
        {
            return m_dr.GetName(ordinal);
        }

        public override int ColumnCount
        {
            get
            {
                return m_dr.FieldCount;
            }
        }
   }
}
