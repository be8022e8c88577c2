/*
 * Defines the abstract row cursor that subclasses implement: column metadata by name or index,
 * forward movement with next(), rewind(), and typed getters offered in pairs taking a column name
 * or a column index. The protected static helpers build the shared error exceptions, so subclasses
 * report cursor, null-check and column-lookup failures with the same messages.
 */
using System;
using System.Data.OleDb;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
	internal abstract class DataSource
	{
		public const int BLOB_TYPE = 2004;
		public const int CLOB_TYPE = 2005;
		public const int ORACLE_JDBC_TIMESTAMP_TYPE = -100;

		public abstract int ColumnCount { get; }

		public abstract bool Rewindable { get; }

		public abstract bool AfterLast { get; }

		public abstract bool CanCacheDataType { get; }

		/// <summary>
		/// Value-type getters such as getInt cannot return null, so this flag is the only way the
		/// interface gives callers to spot a null column; the WasNullException message requires a
		/// getter call first.
		/// </summary>
		public abstract bool WasNull { get; }

		public abstract object this[string aColumnName] { get; }

		public abstract object this[int aColumnIndex] { get; }

		public abstract int getColumnPosition(string aColumnName);

		public abstract string getColumnName(int aColumnIndex);

		public abstract OleDbType getColumnType(int aColumnIndex);

		public abstract bool next();

		public abstract void rewind();

		public abstract TextReader getCharacterStream(string aColumnName);

		public abstract TextReader getCharacterStream(int aColumnIndex);

		public abstract string getString(string aColumnName);

		public abstract string getString(int aColumnIndex);

		public abstract sbyte getSByte(string aColumnName);

		public abstract sbyte getSByte(int aColumnIndex);

		public abstract short getShort(string aColumnName);

		public abstract short getShort(int aColumnIndex);

		public abstract int getInt(string aColumnName);

		public abstract int getInt(int aColumnIndex);

		public abstract long getLong(string aColumnName);

		public abstract long getLong(int aColumnIndex);

		public abstract float getFloat(string aColumnName);

		public abstract float getFloat(int aColumnIndex);

		public abstract double getDouble(string aColumnName);

		public abstract double getDouble(int aColumnIndex);

		public abstract decimal? getDecimal(string aColumnName);

		public abstract decimal? getDecimal(int aColumnIndex);

		public abstract bool getBoolean(string aColumnName);

		public abstract bool getBoolean(int aColumnIndex);

		public abstract sbyte[] getSBytes(string aColumnName);

		public abstract sbyte[] getSBytes(int aColumnIndex);

		public abstract byte[] GetBytes(string aColumnName);

		public abstract byte[] GetBytes(int aColumnIndex);

		public abstract DateTime? getDate(string aColumnName);

		public abstract DateTime? getDate(int aColumnIndex);

		public abstract DateTime? getTime(string aColumnName);

		public abstract DateTime? getTime(int aColumnIndex);

		/// <summary>
		/// Virtual with a false default, so only subclasses that override it report true.
		/// </summary>
		public virtual bool HasMultipleFieldnamesPerColumn
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Within this class and its subclasses the simple name InvalidOperationException resolves
		/// to this property, which returns a new plain Exception on each read rather than a
		/// System.InvalidOperationException.
		/// </summary>
		protected static Exception InvalidOperationException
		{
			get
			{
				return new Exception("Invalid operation for the current cursor position");
			}
		}

		protected static Exception WasNullException
		{
			get
			{
				return new Exception("One of the getter methods must be called before calling wasNull");
			}
		}

		protected static Exception getColumnNameNotFoundException(string aColumnName)
		{
			return new Exception("Column name: " + aColumnName + " not found in the data source");
		}

		/// <summary>
		/// For position 7 the message reads "Invalid column position: 7".
		/// </summary>
		protected static Exception getInvalidColumnPosition(int aColumnPosition)
		{
			return new Exception("Invalid column position: " + Convert.ToString(aColumnPosition));
		}
	}
}
