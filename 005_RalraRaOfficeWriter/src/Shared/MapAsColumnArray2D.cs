/*
 * Presents a dictionary as a one-column table: row i holds the value stored under the i-th entry
 * of the key array. The value is looked up on each getObject call, and aCol is ignored.
 */
using System.Collections;

namespace RalraRa.OfficeWriter.Shared
{
	internal class MapAsColumnArray2D : Array2D
	{
	    private IDictionary mData;
        private object[] mKeys;
        public MapAsColumnArray2D(IDictionary aData, object[] aKeys)
        {
            mData = aData;
            mKeys = aKeys;
        }
        public override int getNumberOfRows(int aColumn)
        {
        	return mKeys.Length;
        }
        public override object getObject(int aCol, int aRow)
        {
        	return mData[mKeys[aRow]];
        }

		public override int MaxCols
		{
			get
			{
				return 1;
			}
		}

		public override int MaxRows
		{
			get
			{
				return mKeys.Length;
			}
		}
	}
}
