using System.Collections.Generic;
using System.Data;
namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Builds a DataTable snapshot from a DynamicAccessorBase but reads cell values live from the
    /// accessor, so values that change after construction are still seen.
    /// </summary>
    internal sealed class DynamicWrapper : ArrayWrapperBase_TestFramework
    {
        /// <summary>
        /// This is the object which allows us to change data and/or column names
        /// dynamically.
        /// </summary>
        private readonly DynamicAccessorBase mDynAccessor;

        /// <summary>
        /// This function is called when we want to use a GridDatasource on a
        /// DynamicAccessorBase.
        /// </summary>
        public DynamicWrapper(int numColumns,
                              int numRows,
                              IEnumerable<string> colNames,
                              DynamicAccessorBase dynAccessor)
        {
           mDynAccessor = dynAccessor;
           DataColumnCollection columns = Columns;
           if (colNames == null)
           {
              for (int c = 0; c < numColumns; c++)
              {
                 // Column types are taken from accessor row 0, using the 1-based column index c + 1.
                 // The row loop below reads with c + 1.
                 object stufftoBeAdded = dynAccessor.getObject(0,c + 1);
                 // With no rows or a null sample, the column gets the default type, since the null
                 // has no runtime type to use.
                 if (numRows > 0 && stufftoBeAdded != null)
                 {
                    columns.Add("ColumnName"+c, stufftoBeAdded.GetType());
                 }
                 else
                 {
                    columns.Add("ColumnName" + c); // no data, just make up a column name
                 }
              }
           }
           else
           {
             // When names are given, their count sets the column count and numColumns is not
             // checked against it.
             foreach (string o in colNames)
             {
               columns.Add(o);
             }
           }

           DataRowCollection rows = Rows;

           for (int r = 0; r < numRows; r++)
           {
              object[] values = new object[numColumns];

              // The accessor is read here with 1-based column indexes and 0-based row indexes.
              for (int c = 0; c < numColumns; c++)
                 values[c] = dynAccessor.getObject(r, c + 1);

              rows.Add(values);
           }
        }

        /// <summary>
        /// This wrapper is Rewindable.
        /// </summary>
        public bool Rewindable
        {
            get { return true; }
        }

        /// <summary>
        /// To support dynamically changing values in DynamicAccessors, we
        /// need to pull different data with each call.
        /// </summary>
        public override object getObject(int aColumnIndex)
        {
            object o = null;
            // Column indexes are 1-based here; 0 or a value above the column count yields null
            // rather than an error.
            if (aColumnIndex < 1 || aColumnIndex > m_MetaData.getColumnCount())
            {
                o = null;
            }
            else if (m_CurrentRow < getNumRows())
            {
                o = mDynAccessor.getObject(m_CurrentRow, aColumnIndex);
            }

            m_WasNull = o == null ? 1 : 0;
            return o;
        }
    }
}
