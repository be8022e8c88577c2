/*
 * Adapts an IDataReader to the DataTableReader interface, forward only. The constructor already
 * reads the first row, MoveNext advances, and the indexer reads columns of the current row. DBNull
 * comes back as null, and nullState records whether the last value read was null (1) or not (0),
 * or -1 after a move.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
	internal sealed partial class DataReaderWrapper2 : DataTableReader
	{
		public DataReaderWrapper2(IDataReader dataReader)
		{
			reader = dataReader;
			table = null;
			MoveNext();
		}

		public override bool EndOfData
		{
			get
			{
				return !hasRow;
			}
		}

		public override int FieldCount
		{
			get
			{
				return reader.FieldCount;
			}
		}

		public override object this[int index]
		{
			get
			{
				// Reading a column after the rows have run out throws instead of calling the
				// reader.
				if (!hasRow)
				{
					throw new Exception(Module.a("쫜䬞庠昢㠤봦쩨됪", 8));
				}
				object result = reader.GetValue(index);
				if (result is DBNull)
				{
					result = null;
				}
				nullState = (result != null) ? 0 : 1;
				return result;
			}
		}

		public override bool MoveNext()
		{
			nullState = -1;
			hasRow = reader.Read();
			return hasRow;
		}

		/// <summary>
		/// Rewinding is not supported, so this always throws.
		/// </summary>
		public override void Reset()
		{
			int num = 1;
			throw new Exception(Module.a("쫜䬞庠昢㠤봦쩨됪", num));
		}

		/// <summary>
		/// An unknown column name gives -1 instead of an exception.
		/// </summary>
		public override int GetOrdinal(string name)
		{
			try
			{
				return reader.GetOrdinal(name);
			}
			catch (IndexOutOfRangeException)
			{
			}
			return -1;
		}

		public override OleDbType GetFieldType(int index)
		{
			Type fieldType = reader.GetFieldType(index);
			return OleDbTypeMapper.FromType(fieldType);
		}

		public override string GetName(int index)
		{
			return reader.GetName(index);
		}

		/// <summary>
		/// Wrappers are equal when they wrap the same reader instance, and GetHashCode follows the
		/// wrapped reader's hash to match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is DataReaderWrapper2))
			{
				return false;
			}
			return object.ReferenceEquals(reader, ((DataReaderWrapper2)obj).reader);
		}

		public override int GetHashCode()
		{
			if (reader != null)
			{
				return reader.GetHashCode();
			}
			return base.GetHashCode();
		}
	}
}
