/*
 * Presents a dictionary as a one-row table: column i holds the value stored under the i-th entry
 * of the key array. The value is looked up on each getObject call, and aRow is ignored.
 */
using System.Collections;

namespace RalraRa.OfficeWriter.Shared
{
	internal class MapAsRowArray2D : Array2D
	{
	    private IDictionary mData;
        private object[] mKeys;
        public MapAsRowArray2D(IDictionary aData, object[] aKeys)
        {
            mData = aData;
            mKeys = aKeys;
        }
        public override int getNumberOfRows(int aColumn)
        {
        	return 1;
        }
        public override object getObject(int aCol, int aRow)
        {
        	return mData[mKeys[aCol]];
        }

		public override int MaxCols
		{
			get
			{
				return mKeys.Length;
			}
		}

		public override int MaxRows
		{
			get
			{
				return 1;
			}
		}
	}
}
