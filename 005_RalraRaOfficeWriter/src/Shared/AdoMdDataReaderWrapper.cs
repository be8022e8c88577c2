using System;
using System.Data;
namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    ///  Provides an implementation of the data source interface wrapping around
    ///  an ADO.NET DataReader object.
    /// 
    ///  This version of the wrapper is specifically for AdomdDataReader classes which
    ///  are used by AnalysisServices.
    /// </summary>
    internal sealed class AdoMdDataReaderWrapper : DataSourceWrapper
    {
        /// <summary>
        /// Full name of the Analysis Services reader type this wrapper is meant for.
        /// </summary>
        public const String ADOMDDATAREADER_CLASSNAME = "Microsoft.AnalysisServices.AdomdClient.AdomdDataReader";

        /// <summary>
        /// HOLDS THE DATA READER OBJECT
        /// </summary>
        private readonly System.Data.IDataReader m_Source;
        /// <summary>
        /// The result of the last Read(); true means a row is current.
        /// </summary>
        private Boolean mLastRead;

        /// <summary>
        /// Tells whether this data source object is rewindable.
        /// </summary>
        public override bool Rewindable
        {
            get { return false; }
        }

        /// <summary>
        /// Displays if we are before the first row or after the last row.
        /// </summary>
        public override bool AfterLast
        {
            get
            {
                // This is also true before the first row. Because the constructor already reads
                // once, an empty reader is AfterLast at once.
                return !(mLastRead);
            }
        }

        /// <summary>
        /// Return the number of columns in the data source.
        /// </summary>
        public override int ColumnCount
        {
            get
            {
                try
                {
                    return m_Source.FieldCount;
                }
                catch (Exception e)
                {
                    throw new SARuntimeException("Invoke call on AdomdDataReader FieldCount property failed.", e);
                }

            }
        }

        #region Constructor
        /// <summary>
        /// Constructor which wraps a ADO.Net DataReader Object
        /// </summary>
        public AdoMdDataReaderWrapper(System.Data.IDataReader aDataReader)
        {
            m_Source = aDataReader;
            // No column collection is kept; column data comes from the reader, so base members
            // that use m_Columns or the row list must stay overridden.
            m_Columns = null;
            // Moves onto the first row so that, like the table wrapper, the first row is current
            // without calling next().
            next();

        }
        #endregion

        /// <summary>
        ///  Increments data position.
        ///  Returns true if there is still data, false otherwise.
        /// </summary>
        /// <returns> True if there is more data, false otherwise.
        /// </returns>
        public override bool next()
        {
            m_WasNull = -1;
            try
            {
                // Read() is forward-only; each call consumes a row for good, which is why rewind
                // is not supported.
                mLastRead = m_Source.Read();
            }
            catch (Exception e)
            {
                throw new SARuntimeException("Invoke call on AdomdDataReader Read method failed.", e);
            }

            return mLastRead;
        }

        /// <summary>
        /// This provider can not rewind.
        /// </summary>
        public override void rewind()
        {
            throw new Exception("Rewind called on a non-forward data source");
        }

        /// <summary> Get the column position for the given column name.
        /// 
        /// </summary>
        /// <value> aColumnName The name of the column in the info.
        /// </value>
        public override int getColumnPosition(System.String aColumnName)
        {
            int ord;
            try
            {
                ord = m_Source.GetOrdinal(aColumnName);
            }
            catch (Exception e)
            {
                throw new SARuntimeException("Invoke call on AdomdDataReader GetOrdinal method failed.", e);
            }

            int iOrdinal = (int)ord;

            return iOrdinal;
        }

        #region "protected methods"

        /// <summary>
        /// Get the OleDbType of a specific column.
        /// </summary>
        /// <value> aColumnNumber  The column number to retrieve the column type.
        /// </value>
        public override System.Data.OleDb.OleDbType getColumnType(int aColumnNumber)
        {
            Type theDotNetType;
            try
            {
                //the OleDb driver index's start at zero.
                theDotNetType = m_Source.GetFieldType(aColumnNumber);
			}
			catch (Exception e)
			{
                throw new SARuntimeException("Invoke call on AdomdDataReader GetFieldType method failed.", e);
			}
			return RalraRa.OfficeWriter.Shared.ConvertUtil.DotNetTypeToOleDbType(theDotNetType);
		}

		/// <summary>
		/// Get the name of a specific column.
		/// </summary>
		/// <param name="aColumnIndex">The index (zero based) of the column to retrieve the column name.
		/// </param>
		public override System.String getColumnName(int aColumnIndex)
		{
			System.String name = null;
			try
			{
				name = m_Source.GetName(aColumnIndex);
			}
			catch (Exception e)
			{
                throw new SARuntimeException("Invoke call on AdomdDataReader GetName method failed.", e);
			}
			return name;
		}

		/// <summary>
		/// Returns a tabular data type based on the column number.
		/// Column positions start with 0
		/// </summary>
		/// <param name="aColumnIndex">The column index (zero based).
		/// </param>
		public override System.Object this[int aColumnIndex]
		{
			get
			{
				// Unlike the table wrapper, reading with no current row throws instead of
				// returning null.
				if (!mLastRead)
				{
					throw new Exception("Cursor is before first row or after last row");
				}

				System.Object value_Renamed = null;
				try
				{
					value_Renamed = m_Source.GetValue(aColumnIndex);
				}
                catch (Exception e)
				{
					throw new SARuntimeException("Invoke call on AdomdDataReader GetValue method failed.", e);
				}

				// DBNull becomes null, matching the table wrapper.
				if (value_Renamed is DBNull)
				{
					value_Renamed = null;
				}
				m_WasNull = value_Renamed == null?1:0;
				return value_Renamed;
			}
		}
		#endregion
	}
}
