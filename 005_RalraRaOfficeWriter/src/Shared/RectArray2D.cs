/*
 * Serves a rectangular object array as a two-dimensional source addressed by column and then row.
 * With aTransposeToRowCol true, the first array dimension is the row, so object[3,5] gives 3 rows
 * and 5 columns. With false, the first dimension is the column, giving 5 rows and 3 columns.
 */
namespace RalraRa.OfficeWriter.Shared
{
	
	/// <summary> Base class for 2 dimensional data sources
	/// 
	/// </summary>
	internal class RectArray2D:Array2D
	{
		private readonly object[,] mData;
		private readonly int mMaxRows;
		private readonly int mMaxCols;
		private readonly bool mTransposeToRowCol;
		
		public RectArray2D(object[,] aData, bool aTransposeToRowCol)
		{
			this.mTransposeToRowCol = aTransposeToRowCol;
			mData = aData;
			if (aTransposeToRowCol)
			{
				mMaxRows = mData.GetLength(0);
				mMaxCols = mData.GetLength(1);
			}
			else
			{
				mMaxCols = mData.GetLength(0);
				mMaxRows = mData.GetLength(1);
			}
		}
		
		public override int MaxCols
		{
			get
			{
				return mMaxCols;
			}
			
		}
		
		public override int MaxRows
		{
			get
			{
				return mMaxRows;
			}
			
		}
		
		public override int getNumberOfRows(int aColumn)
		{
			if (aColumn >= mMaxCols)
				throw new System.Exception("Column " + aColumn + " out of range for this data source.");
			return mMaxRows;
		}
		
		public override object getObject(int aCol, int aRow)
		{
			// A column or row index at or past the bounds yields null instead of throwing.
			if (aCol >= mMaxCols)
				return null;
			
			if (aRow >= mMaxRows)
				return null;
			
			return mTransposeToRowCol ? mData[aRow, aCol] : mData[aCol, aRow];
		}
	}
}
