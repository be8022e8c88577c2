/*
 * Wraps a dictionary as a row or column data source. The keys are copied once into an array, and
 * the values are read through the chosen adapter.
 */
using System.Collections;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
	internal sealed class MapWrapper : ArrayWrapperBase
	{
		private readonly bool mIsRow;
        private readonly string[] mKeys;
        private MapWrapper(Array2D aData, string[] aColumnNames, string[] aKeys, bool aIsRow)
			: base(aData, aColumnNames)
		{
			mKeys = aKeys;
			mIsRow = aIsRow;
		}
		public override bool HasMultipleFieldnamesPerColumn
		{
			get
			{
				return true;
			}
		}
		public static MapWrapper createMapWrapper(IDictionary aData, bool aIsRow)
		{
			// The key order is fixed here, in the dictionary's enumeration order. Keys added later
			// are never seen, but changed values are, because the adapters look values up live.
			object[] keys = SupportClass.ICollectionSupport.ToArray(aData.Keys);
			string[] texKeys = new string[keys.Length];
			for (int i = 0; i < texKeys.Length; i++)
			{
				texKeys[i] = keys[i].ToString();
			}

			// Row mode uses the key strings as column names. Column mode passes no names, so
			// getColumnName returns the key of the current row instead.
			Array2D adapter = (aIsRow) ? (Array2D)new MapAsRowArray2D(aData, keys) : new MapAsColumnArray2D(aData, keys);
			return new MapWrapper(adapter, aIsRow?texKeys:null, texKeys, aIsRow);
		}

		public override string getColumnName(int aColumnIndex)
		{
			if (mIsRow)
				return base.getColumnName(aColumnIndex);
			else
				return mKeys[m_CurrentRow];
		}
		public OleDbType getColumnType(string aColumnName)
		{
			if (mIsRow)
			{
				// Row mode finds a column's value by name and derives its type from the runtime
				// type. A null value gives Empty.
				object val = this[aColumnName];
				if (val == null)
					return OleDbType.Empty;
				else
					return ConvertUtil.DotNetTypeToOleDbType(val.GetType());
			}

			throw new System.Exception("Map data sources cannot be accessed via field names when used via setColumnDataSource.  Maps do not have names when used in a column, as only one column of data is available.");
		}
	}
}
