/*
 * Adapts a forward-only SqlDataReader to the DataTableReader interface. The constructor advances
 * to the first row immediately. After that, MoveNext steps through rows, and the indexer returns
 * values with DBNull mapped to null. Column metadata comes straight from the wrapped reader, with
 * field types translated to OleDbType.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
        ///<summary>
        /// Proxy type for a SqlDataReader.
        ///</summary>
        internal sealed class SqlRowReader : DataTableReader
    {
        private SqlDataReader m_dr;
        /// <summary>
        /// Holds the result of the last Read: true while a row is current, false once rows run out.
        /// IsEOF reports its negation.
        /// </summary>
        private bool m_EOF;

        /// <summary>
        /// Constructor from a SqlDataReader
        /// </summary>
        public SqlRowReader (SqlDataReader sdr)
        {
            m_dr=sdr;
            m_dcColumns = null;
            // Reading the first row here lets values be read right after construction without a
            // separate MoveNext call.
            MoveNext();
        }

        /// <summary>
        /// Moves to the next row in the SqlDataReader
        /// </summary>
        public override bool MoveNext()
        {
            // Clears the null marker from the previous row's last read before moving.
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
        /// Determines if the cursor is at the end of the SqlDataReader
        /// </summary>
        public override bool IsEOF
        {
            get{return !m_EOF;}
        }

        /// <summary>
        /// Gets a value from the SqlDataReader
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
                    // Records whether the value just read was null (1) or not (0), for example 1
                    // after a DBNull column.
                    m_Current= tmp==null ? 1 : 0 ;
                    return tmp;
                }
                else
                {
                    throw new Exception("The method or operation is not implemented.");
                }
            }
        }

        public override bool Equals(object obj)
        {
            if(!(obj is SqlRowReader))
            {
                return false;
            }
            // Readers are equal only when they wrap the very same SqlDataReader instance, matching
            // the hash from CreateHashCode.
            return this.m_dr== ((SqlRowReader)obj).m_dr;
        }

        public override int CreateHashCode()
        {
            return m_dr!=null ? m_dr.GetHashCode(): base.CreateHashCode();
        }

        public override int GetOrdinal(string colName)
        {
            try
            {
                return m_dr.GetOrdinal(colName);
            }
            catch(IndexOutOfRangeException)
            {
                // An unknown column name yields -1 instead of an exception, so callers can test
                // for a missing column.
                return -1;
            }
        }

        public override OleDbType GetType(int ordinal)
        {
            Type propertyType = m_dr.GetFieldType(ordinal);
            // The CLR field type is mapped to its OleDbType, so column types are reported the same
            // way as for the OleDb reader.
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
