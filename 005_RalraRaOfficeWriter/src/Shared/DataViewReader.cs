using System;
using System.Data;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
    [System.Reflection.DefaultMember("Item")]
    internal class DataViewReader : TableReaderBase
    {
        #region Instance Fields
        private DataView myView;
        private int viewRow;
        #endregion

        #region Constructors
        public DataViewReader(DataView view)
        {
            myView = view;
            myColumns = myView.Table.Columns;
            viewRow = 0;
        }
        #endregion

        /// <summary>
        /// Move to the next row of the view
        /// </summary>
        /// <returns>True if the view holds another row.</returns>
        public override bool GetNextRecord()
        {
            currentIndex = -1;
            if (viewRow < myView.Count)
                viewRow++;
            return viewRow < myView.Count;
        }

        /// <summary>
        /// Move back to the first row of the view
        /// </summary>
        public override void InitCursor()
        {
            viewRow = 0;
        }

        /// <summary>
        /// Has the cursor moved past the last row
        /// </summary>
        public override bool HasMoreRecords
        {
            get { return viewRow >= myView.Count; }
        }

        /// <summary>
        /// Get the field at the index of the current row
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>The value of the field, null for null values.</returns>
        public override object GetValue(int index)
        {
            object toRet = null;
            if (HasMoreRecords)
                throw new Exception("");
            toRet = myView[viewRow][index];
            if (toRet is DBNull)
            {
                toRet = null;
            }
            currentIndex = (toRet == null) ? 1 : 0;
            return toRet;
        }

        public override bool Equals(object o)
        {
            if (!(o is DataViewReader)) return false;
            return (myView == ((DataViewReader)o).myView);
        }

        public override int GetHashCode()
        {
            if (myView != null)
                return myView.GetHashCode();
            return base.GetHashCode();
        }
    }
}
