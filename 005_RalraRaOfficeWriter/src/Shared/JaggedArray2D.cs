using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A simple 2D array wrapper of the .NET jagged 2D array.
    /// </summary>
    internal class JaggedArray2D : Array2D
    {
        private readonly object[][] mData;
        private readonly int mMaxRows;
        private readonly int mMaxCols;
        private readonly bool mTransposeToRowCol;

        public override int MaxCols
        {
            get { return mMaxCols; }
        }

        public override int MaxRows
        {
            get { return mMaxRows; }
        }

        /**
         * Creates an object from an object[][] data array.
         * @param aData - The array you're creating from.
         * @param aTransposeToRowCol - If true, indicates that the user wants to
         *     transpose all of this data to be rows and not columns -- that
         *     this array is actually ROW CONTENT, not COLUMN CONTENT!
         */
        public JaggedArray2D(object[][] aData, bool aTransposeToRowCol)
        {
            mTransposeToRowCol = aTransposeToRowCol;
            mData = aData;
            // In both branches, MaxCols or MaxRows is the length of the longest inner array. For
            // example, the arrays {a,b} and {c} give 2 columns and 2 rows. A null inner array
            // throws here.
            if (aTransposeToRowCol)
            {
                mMaxRows = mData.Length;
                mMaxCols = 0;
                for (int row = 0; row < mMaxRows; row++)
                    mMaxCols = Math.Max(mMaxCols, mData[row].Length);
            }
            else
            {
                mMaxCols = mData.Length;
                mMaxRows = 0;
                for (int col = 0; col < mMaxCols; col++)
                    mMaxRows = Math.Max(mMaxRows, mData[col].Length);
            }
        }

        /// <summary>
        /// Returns the number of rows in aColumn.  Throws an exception
        ///  if columns are out of range.
        /// </summary>
        public override int getNumberOfRows(int aColumn)
        {
            // Negative column numbers are not checked here.
            if (aColumn >= mMaxCols)
                throw new Exception("Column number " + (aColumn + 1) + " is out of range for this data source.");

            // In transposed mode, every column reports the full row count, even when some rows are
            // shorter. getObject still returns null for the missing cells.
            if (mTransposeToRowCol) return mData.Length;
            return mData[aColumn].Length;
        }

        public override object getObject(int aCol, int aRow)
        {
            if (aCol >= mMaxCols)
                return null;
            if (aRow >= mMaxRows)
                return null;
            if (mTransposeToRowCol)
            {
                if (mData.Length <= aRow) return null;
                if (mData[aRow].Length <= aCol) return null;
                return mData[aRow][aCol];
            }
            if (mData.Length <= aCol) return null;
            if (mData[aCol].Length <= aRow) return null;
            return mData[aCol][aRow];
        }
    }
}
