/*
 * Abstracts a row-by-row data source. Columns are looked up by number or name, with an optional
 * flag, and fields are read with typed getters. Every value getter except GetString and GetBytes
 * returns a nullable type, so a missing value can be returned as null. Next advances to the next
 * row and Rewind starts over.
 */
using System;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
	internal interface ISimpleBinding
	{
		bool Next();

		OleDbType GetFieldType(int columnNumber);

		int GetColumnNumber(string columnName, bool optional);

		int GetColumnNumber(int columnNumber, bool optional);

		string GetColumnName(int columnNumber, bool optional);

		string GetString(int columnNumber);

		long? GetLong(int columnNumber);

		float? GetFloat(int columnNumber);

		int? GetInt(int columnNumber);

		short? GetShort(int columnNumber);

		double? GetDouble(int columnNumber);

		bool? GetBoolean(int columnNumber);

		DateTime? GetDate(int columnNumber);

		byte[] GetBytes(int columnNumber);

		void Rewind();

		bool IsNull(int columnNumber);

		bool ShouldntAccessAnyMoreData { get; }
	}
}
