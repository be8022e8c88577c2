/*
 * Wraps one double as writing data of type Double. GetDouble returns the stored value. Every other
 * typed getter throws NotImplementedException, and so does the column name lookup.
 */
using static RalraRa.OfficeWriter.Shared.MarkerData;
using System;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
	internal class DoubleWritingData : IWritingData
	{
		private readonly double data;

		public DoubleWritingData(double d)
		{
			data = d;
		}

		/// <summary>
		/// Reports Double, the type of the one getter here that returns data.
		/// </summary>
		public Types GetDataType() { return Types.Double; }

		public string GetColumnName()
		{
			throw new NotImplementedException("Tried to get column name for a sum field");
		}

		public string GetString() { throw new NotImplementedException(); }
		public long GetLong() { throw new NotImplementedException(); }
		public float GetFloat() { throw new NotImplementedException(); }
		public int GetInt() { throw new NotImplementedException(); }
		public short GetShort() { throw new NotImplementedException(); }
		public double GetDouble() { return data; }
		public bool GetBoolean() { throw new NotImplementedException(); }
		public DateTime GetDate() { throw new NotImplementedException(); }
		public byte[] GetBytes() { throw new NotImplementedException(); }
	}
}
