/*
 * Provides a DataTable-based reader skeleton with 1-based column ordinals, whose virtual defaults
 * report no rows and no values. The cursor starts at -1, before the first row; Read advances it
 * and compares it with getNumRows, which returns -1 here, so Read returns false. Column names and
 * types come from m_MetaData, and ToString dumps them alongside the row counters, catching
 * exceptions per column. Index-based getters subtract 1 before calling getObject(int), which
 * therefore takes a 0-based index, while GetOrdinal gives a 1-based position or -1.
 */
using System;
using System.Data;

namespace RalraRa.OfficeWriter.Shared
{
    internal partial class ArrayWrapperBase_TestFramework : DataTable
    {

        /// <summary>
        /// Holds the column metadata, addressed by 1-based positions, and is also returned as the
        /// schema table.
        /// </summary>
        protected readonly SimpleMetaData m_MetaData;

        public override string ToString()
        {
            string msg = "";

            msg += "NumRows:      " + getNumRows() + "\n";
            msg += "m_CurrentRow: " + m_CurrentRow + "\n";
            int cc;
            // Metadata exceptions are caught so the dump still completes; cc is then -1, and both
            // column loops are skipped.
            try
            {
                cc = m_MetaData.getColumnCount();
                msg += "ColumnCount: " + cc + "\n";
            }
            catch (Exception e)
            {
                msg += "ColumnCount: " + "<EXCEPTION: " + e.Message + ">\n";
                cc = -1;
            }

            string str;
            // Names and types are requested by 1-based position, matching GetOrdinal.
            for (int i = 1; i <= cc; i++)
            {
                try
                {
                    str = m_MetaData.getColumnName(i);
                    if (str == null)
                        str = "<null>";
                }
                catch (Exception e) 
                {
                    str = "<EXCEPTION: " + e.Message + ">";
                }
                msg += "Name(" + i + "): <" + str + ">\n";
            }

            for (int i = 1; i <= cc; i++)
            {
                int type;
                try
                {
                    type = m_MetaData.getColumnType(i);
                    str = type.ToString();
                }
                catch (Exception e)
                {
                    str = "<EXCEPTION: " + e.Message + ">";
                }
                msg += "Type(" + i + "): <" + str + ">\n";
            }

            return msg;
        }

        public virtual bool isAfterLast()
        {
            // With getNumRows returning -1, a cursor of -1 or more counts as after last, including
            // the starting position.
            return (m_CurrentRow >= getNumRows());
        }

        private const int m_NumRows = -1;

        /// <summary>
        /// -1 means before the first row; the first Read moves it to 0.
        /// </summary>
        protected int m_CurrentRow = -1;
        protected int m_WasNull = -1;

        public virtual int getNumRows()
        {
            return -1;
        }

        public virtual bool Read()
        {
            // The cursor is incremented before the test, so starting from -1 the first call checks
            // row 0.
            m_CurrentRow++;

            if (m_CurrentRow < getNumRows())
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// The value of a column of the current row. This base holds no rows, so it has none;
        /// subclasses with data override it.
        /// </summary>
        public virtual object getObject(int aColumnIndex)
        {
            return null;
        }

        public virtual object getObject(string aColumnName)
        {
            int position = GetOrdinal(aColumnName);
            // GetOrdinal is 1-based and getObject(int) is 0-based, hence the -1; an unknown name
            // gives ordinal -1 and so index -2.
            return getObject(position - 1);
        }


        public virtual string getString(string aColumnName)
        {
            object value = getObject(aColumnName);
            // A null value comes back as null, not as an empty string.
            if (value == null) return null;
            return value.ToString();
        }

        public virtual string GetString(int aColumnIndex)
        {
            // Here aColumnIndex is 1-based, as in the other index overloads that subtract 1.
            object value = getObject(aColumnIndex - 1);
            if (value == null) return null;
            return value.ToString();
        }

        public virtual bool isBeforeFirst()
        {
            return (m_CurrentRow == -1);
        }


        public virtual DataTable GetSchemaTable()
        {
            return m_MetaData;
        }

        /**
         * Ordinal columns here start at 1.
         */
        public virtual int GetOrdinal(string columnName)
        {
            int numCols = m_MetaData.getColumnCount();
            for (int i = 1; i <= numCols; i++)
            {
                // Matching is case-sensitive, and the first equal name wins.
                if (columnName.Equals(m_MetaData.getColumnName(i)))
                {
                    return i;
                }
            }

            return -1;
        }

        public virtual bool wasNull()
        {
            if (m_WasNull == -1)
            {
                // m_WasNull is assigned nowhere in this class, so the exception stands until a
                // subclass sets it.
                throw new Exception("wasNull: no data read yet.");
            }

            if (m_WasNull <= 0) return false;
            return true;
        }

        public virtual double getDouble(string aColumnName)
        {
            object value = getObject(aColumnName);
            return ConvertUtil.toDouble(value);
        }

        public virtual double getDouble(int aColumnIndex)
        {
            object value = getObject(aColumnIndex - 1);
            return ConvertUtil.toDouble(value);
        }

        public virtual object getBigDecimal(string aColumnName)
        {
            object value = getObject(aColumnName);
            return ConvertUtil.toBigDecimal(value);
        }

        public virtual object getBigDecimal(int aColumnIndex)
        {
            object value = getObject(aColumnIndex - 1);
            return ConvertUtil.toBigDecimal(value);
        }

        public virtual object getDate(string aColumnName)
        {
            object value = getObject(aColumnName);
            return ConvertUtil.toDate(value);
        }

        public virtual object GetDateTime(int aColumnIndex)
        {
            object value = getObject(aColumnIndex - 1);
            return ConvertUtil.toDate(value);
        }

        public virtual object getTime(string aColumnName)
        {
            object value = getObject(aColumnName);
            return ConvertUtil.toDate(value);
        }

        public virtual void beforeFirst()
        {
            // The cursor returns to before the first row, so the next Read lands on row 0.
            m_CurrentRow = -1;
        }

        public virtual int getType()
        {
            return 2;
        }
    }

}
