/*
 * Exposes one MarkerData through IWritingData, converting its Value into the requested type on
 * each call. Nothing is cached, so a value that cannot convert fails only when it is read.
 */
#region Using directives

using System;
using System.Text;
using RalraRa.OfficeWriter.Shared;

#endregion

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
	internal class MarkerWritingData : IWritingData
	{
		private MarkerData data;

		public MarkerWritingData(MarkerData data)
		{
			this.data = data;
		}

		#region IWritingData Members

		public MarkerData.Types GetDataType()
		{
			return this.data.Type;
		}

		public string GetColumnName()
		{
			// The column name is the value's text, so a value of 42 gives "42".
			return this.GetString();
		}

		public string GetString()
		{
			return this.data.Value.ToString();
		}

		public long GetLong()
		{
			// Convert rounds fractional values to the nearest even integer, so 2.5 gives 2 and 3.5
			// gives 4.
			return Convert.ToInt64(this.data.Value);
		}

		public float GetFloat()
		{
			return Convert.ToSingle(this.data.Value);
		}

		public int GetInt()
		{
			return Convert.ToInt32(this.data.Value);
		}

		public short GetShort()
		{
			return Convert.ToInt16(this.data.Value);
		}

		public double GetDouble()
		{
			return Convert.ToDouble(this.data.Value);
		}

		public bool GetBoolean()
		{
			return Convert.ToBoolean(this.data.Value);
		}

		public DateTime GetDate()
		{
			return Convert.ToDateTime(this.data.Value);
		}

		public byte[] GetBytes()
		{
			// A plain cast, not a conversion: any Value that is not a byte array throws here.
			return (byte[])this.data.Value;
		}

		#endregion
	}
}
