/*
 * Exposes tabular data through the cursor interface of DataReaderBase. DataTableReader reads
 * either the first table of a DataSet or a given DataTable, and DataReaderWrapper reads from a
 * wrapped live reader held in cyt. Callers move with MoveNext, read columns by index with GetValue
 * or the typed getters, and can then ask HasCurrentRow about the last value read. The shared field
 * cys records the outcome of the last GetValue: -1 after a move or reset, 1 if the value came back
 * null, and 0 otherwise. The typed getters call the virtual GetValue, so in the wrapper they also
 * read from cyt.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace RalraRa.OfficeWriter.Shared
{
	[System.Reflection.DefaultMember("Item")]
	internal partial class DataTableReader : DataReaderBase
	{
		protected DataTableReader()
		{
			// cys starts at -1, so HasCurrentRow throws until a GetValue has been made.
			cys = -1;
		}
		public DataTableReader(DataSet A_0)
		{
			cys = -1;
			// Only Tables[0] is read; any other tables in the DataSet are ignored.
			cyp = A_0.Tables[0];
			cyq = cyp.Columns;
			cyo = cyp.Rows;
		}

		public DataTableReader(DataTable A_0)
		{
			cys = -1;
			cyp = A_0;
			cyq = cyp.Columns;
			cyo = cyp.Rows;
		}

		public override int FieldCount()
		{
			return cyq.Count;
		}

		public override bool HasCurrentRow()
		{
			// cys is -1 between a move and the next GetValue, and asking in that gap is an error.
			if (cys == -1)
				throw DataReaderBase.ᜀ();

			// The result reflects only the last GetValue: true when that value was null or DBNull,
			// and false when it held data.
			if (cys > 0)
				return true;

			return false;
		}

		public override bool IsEof()
		{
			// cyr is the current row index; once it reaches Rows.Count, the cursor is past the
			// last row.
			return (cyr >= cyo.Count);
		}

		public override object GetValue(int A_0)
		{
			object local_3;

			// Reading past the end yields null instead of throwing, and a null or DBNull cell also
			// becomes null, so callers see one null form.
			if (cyr < cyo.Count)
			{
				DataRow local_5;
				local_5 = cyo[cyr];
				if (!local_5.IsNull(A_0))
				{
					local_3 = local_5[A_0];
					if (local_3 is DBNull)
						local_3 = null;
				}
				else
					local_3 = null;
			}
			else
				local_3 = null;
			cys = ((local_3 == null) ? (1) : (0));
			return local_3;
		}

		public override int GetOrdinal(String A_0)
		{
			// DataColumnCollection.IndexOf returns -1 for an unknown name instead of throwing.
			return cyq.IndexOf(A_0);
		}

		public override String GetName(int A_0)
		{
			return cyq[A_0].ColumnName;
		}

		public override OleDbType GetOleDbType(int A_0)
		{
			Type local_2 = cyq[A_0].DataType;
			return OleDbTypeMapper.ᜀ(local_2);
		}

		public override bool MoveNext()
		{
			// Moving also clears cys, so the null state of the previous row does not carry into
			// the next one.
			cyr++;
			cys = -1;
			return (!IsEof());
		}

		public override void Reset()
		{
			cys = -1;
			// After Reset the reader sits on row 0, and GetValue reads that row before any
			// MoveNext; the first MoveNext goes to row 1.
			cyr = 0;
		}

		public override short GetInt16(int A_0)
		{
			// Convert.ToInt16 turns null into 0, so a null cell reads as 0 here and in the other
			// Convert-based getters.
			return Convert.ToInt16(GetValue(A_0));
		}

		public override int GetInt32(int A_0)
		{
			return Convert.ToInt32(GetValue(A_0));
		}

		public override long GetInt64(int A_0)
		{
			return Convert.ToInt64(GetValue(A_0));
		}

		public override float GetSingle(int A_0)
		{
			return Convert.ToSingle(GetValue(A_0));
		}

		public override double GetDouble(int A_0)
		{
			return OleDbTypeMapper.ewj(GetValue(A_0));
		}

		public override bool GetBoolean(int A_0)
		{
			return OleDbTypeMapper.ewg(GetValue(A_0));
		}

		public override String GetString(int A_0)
		{
			return OleDbTypeMapper.ewk(GetValue(A_0));
		}

		public override sbyte[] GetSBytes(int A_0)
		{
			return OleDbTypeMapper.ewh(GetValue(A_0));
		}

		public override byte[] GetBytes(int A_0)
		{
			return OleDbTypeMapper.ewi(GetValue(A_0));
		}

		public override DateTime? GetDateTime(int A_0)
		{
			return OleDbTypeMapper.ᜀ(GetValue(A_0));
		}

		public override bool Equals(object A_0)
		{
			if (!(A_0 is DataTableReader))
				return false;
			// Two readers are equal when they read the same DataTable instance, whatever their
			// positions.
			return cyp == ((DataTableReader)A_0).cyp;
		}

		public override int GetHashCode()
		{
			if (cyp != null)
				return cyp.GetHashCode();
			else
				return base.GetHashCode();
		}
	}

	[System.Reflection.DefaultMember("Item")]
	internal sealed partial class DataReaderWrapper : DataTableReader
	{
		public override bool IsEof()
		{
			// cyu holds the result of the last cyt.Read, so the wrapper is at the end whenever
			// that Read returned false.
			return (!cyu);
		}
		public override int FieldCount()
		{
			int local_2;
			int local_3;
			try
			{
				local_2 = cyt.FieldCount;
			}
			catch (Exception e)
			{
				// Failures of the wrapped reader are rethrown as SARuntimeException with the
				// original as the inner exception; the other wrapper members follow the same
				// pattern.
				throw new SARuntimeException(Module.a("", 0xD), e);
			}
			local_3 = local_2;
			return local_3;
		}

		public override bool MoveNext()
		{
			bool local_2;
			local_2 = false;

			cys = -1;
			try
			{
				// The wrapper only moves forward: each MoveNext calls Read once and cannot go
				// back, and Reset throws.
				local_2 = cyt.Read();
			}
			catch (Exception e)
			{
				throw new SARuntimeException(Module.a("", 0x12), e);
			}
			cyu = local_2;
			return cyu;
		}
		public override void Reset()
		{
			throw new Exception(Module.a("", 0x10));
		}
		public override int GetOrdinal(String A_0)
		{
			int local_2;
			int local_3;
			try
			{
				local_2 = cyt.GetOrdinal(A_0);
			}
			catch (Exception e)
			{
				throw new SARuntimeException(Module.a("", 0x5), e);
			}
			local_3 = local_2;
			return local_3;
		}
		public override OleDbType GetOleDbType(int A_0)
		{
			Type local_2;
			Type local_3;
			try
			{
				local_2 = cyt.GetFieldType(A_0);
			}
			catch (Exception e)
			{
				throw new SARuntimeException(Module.a("", 0x10), e);
			}
			local_3 = local_2;
			return OleDbTypeMapper.ᜀ(local_3);
		}

		public override String GetName(int A_0)
		{
			String local_2;
			try
			{
				local_2 = cyt.GetName(A_0);
			}
			catch (Exception e)
			{
				throw new SARuntimeException(Module.a("", 8), e);

			}

			return local_2;
		}

		public override object GetValue(int A_0)
		{
			object local_2 = default(object);

			// Unlike the table reader, reading when no row is current throws instead of returning
			// null.
			if (cyu)
			{
				try
				{
					local_2 = cyt.GetValue(A_0);
				}
				catch (Exception e)
				{
					throw new SARuntimeException(Module.a("", 0xb), e);
				}
				if (local_2 is DBNull)
					local_2 = null;
			}
			else
				throw new Exception(Module.a("", 0xb));

			cys = ((local_2 == null) ? (1) : (0));
			return local_2;
		}
	}
}
