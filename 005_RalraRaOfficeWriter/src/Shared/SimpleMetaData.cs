/*
 * Holds a fixed column count and 1-based column names for a DataTable, so column metadata can be
 * queried without a live result set. getColumnCount and getColumnName answer from the stored
 * values. getColumnType looks the column up in the owning table and converts it through
 * ConvertUtil. Every other metadata method throws. The parameterless constructor leaves the count
 * at -1 and both references null, so getColumnName returns null for any column and ToString lists
 * no names.
 */
namespace RalraRa.OfficeWriter.Shared
{
    
    using System;
    using System.Data;

	/// <summary> 
	///  this class allows us to reuse the ResultSetIterator. It 
	///  implements a very simple interface to the ResultSetMetaData
	///  object. The catch is that it can be instantiated w/o a
	///  real ResultSet or ResultSetMetaData
    ///  This class was changed to System.Data.DataTable in order to support
    ///  non connection orientated databases. e.g. text files, Excel files, 
    ///  ADO.RECORDSET objects.
	/// </summary>


	internal sealed class SimpleMetaData : DataTable
	{
        /// <summary>
        /// Names in column order, where entry 0 belongs to column 1; the array may be null or
        /// shorter than the column count.
        /// </summary>
        private readonly String[] m_ColumnNames;

		/// <summary>
		/// Table whose Columns collection getColumnType indexes; it stays null when the
		/// parameterless constructor is used.
		/// </summary>
		private readonly System.Data.DataTable m_OwningResultSet;

		/// <returns> a String representation of this object </returns>
		public override String ToString()
		{
			String strVal = "";
			String colName = "";

			strVal += "m_ColumnCount:     " + m_ColumnCount + "\n";

			// Columns are numbered from 1, so i - 1 indexes the array. A null array, or a count
			// above its length, raises an exception that is caught and printed in place of the
			// name; for example, count 3 with two names prints an exception text for column 3.
			for(int i = 1; i <= m_ColumnCount; i++)
			{
				try
				{
					colName = m_ColumnNames[i - 1];
					if (colName == null)
					{
						colName = "<null>";
					}
				}
				catch (Exception ex)
				{
					colName = "<EXCEPTION: " + ex.Message + ">";
				}

				strVal += "m_ColumnName(" + i + "): <" + colName + ">\n";
			}

			if(m_ColumnNames == null)
			{
				strVal += "m_ColumnName:     <NULL>\n";
			}

			for(int i2 = 1; i2 <= m_ColumnCount; i2++)
			{
				try
				{
					colName = m_ColumnNames[i2 - 1];
					if (colName == null)
					{
						colName = "<null>";
					}
				}
				catch (Exception ex)
				{
					colName = "<EXCEPTION: " + ex.Message + ">";
				}
                
				strVal += "m_ColumnName(" + i2 + "): <" + colName + ">\n";
			}
        
			return strVal;
		}

		/// <summary>
		/// Starts at -1, so an instance built without a count reports -1 and fails every column
		/// range check in getColumnName and getColumnType.
		/// </summary>
		private readonly int m_ColumnCount = -1;

		/// <summary>  Constructor </summary>
		public SimpleMetaData()
		{

		}

		/// <summary>  Constructor </summary>
		public SimpleMetaData(System.Data.DataTable owningResultSet, int colCount, String[] colNames)
		{
			m_OwningResultSet = owningResultSet;
			m_ColumnCount = colCount;
			m_ColumnNames = colNames;
		}

		/// <summary>
		/// Like the other unsupported metadata methods here, this throws whatever the column.
		/// </summary>
		public String getCatalogName(int column)
		{
			throw new Exception("Function not supported");
		}

		public String getColumnClassName(int column)
		{
			throw new Exception("Function not supported");
		}

		public int getColumnCount()
		{
			return m_ColumnCount;
		}

		public int getColumnDisplaySize(int column)
		{
			throw new Exception("Function not supported");
		}

		public String getColumnLabel(int column)
		{
			throw new Exception("Function not supported");
		}

		/// <summary>
		/// Returns null rather than throwing for a column outside 1..count, a null name array, or a
		/// column beyond the array's length, so a count larger than the array is tolerated here.
		/// </summary>
		public String getColumnName(int column)
		{
			if (column < 1 || column > m_ColumnCount)
			{
				return null;
			}
			if (m_ColumnNames == null)
			{
				return null;
			}
			if (column > m_ColumnNames.Length)
			{
				return null;
			}

			return m_ColumnNames[column - 1];
		}
		 
		/// <summary>
		/// Returns -1 for a column outside 1..count. Otherwise it reads the zero-based column from
		/// the owning table and rethrows any failure, such as a null table or a missing column, as
		/// a plain Exception that carries only the original message.
		/// </summary>
		public int getColumnType(int column)
		{
			if (column < 1 || column > m_ColumnCount)
			{
				return - 1;
			}
            
			object dc;

			try
			{
                dc = m_OwningResultSet.Columns[column - 1];
                return ConvertUtil.ObjectToJavaType(dc);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		public String getColumnTypeName(int column)
		{
			throw new Exception("Function not supported");
		}

		public int getPrecision(int column)
		{
			throw new Exception("Function not supported");
		}

		public int getScale(int column)
		{
			throw new Exception("Function not supported");
		}

		public String getSchemaName(int column)
		{
			throw new Exception("Function not supported");
		}

		public String getTableName(int column)
		{
			throw new Exception("Function not supported");
		}

		public bool isAutoIncrement(int column)
		{
			throw new Exception("Function not supported");
		}

		public bool isCaseSensitive(int column)
		{
			throw new Exception("Function not supported");
		}

		public bool isCurrency(int column)
		{
			throw new Exception("Function not supported");
		}

		public bool isDefinitelyWritable(int column)
		{
			throw new Exception("Function not supported");
		}

		public int isNullable(int column)
		{
			throw new Exception("Function not supported");
		}

		public bool isReadOnly(int column)
		{
			throw new Exception("Function not supported");
		}

		public bool isSearchable(int column)
		{
			throw new Exception("Function not supported");
		}

		public bool isSigned(int column)
		{
			throw new Exception("Function not supported");
		}

		public bool isWritable(int column)
		{
			throw new Exception("Function not supported");
		}
	}
}
