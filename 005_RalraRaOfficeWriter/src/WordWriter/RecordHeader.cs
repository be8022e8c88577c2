/*
 * Parses and writes an 8-byte header: a 2-byte id, a 4-byte packed length and a 2-byte extra
 * value, in that order. The packed length also carries the atom flag. When bit 30 is clear, the
 * value is the plain length and the record counts as an atom. When bit 30 is set, the length is
 * stored shifted left one bit. IsAtom(bool) converts between the two forms, and GetLength and
 * AddToPackedLength read and adjust them.
 */
using RalraRa.OfficeWriter.Shared;
using System;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
	sealed internal class RecordHeader : RecordItem, ISizedRecord
	{
		public RecordHeader()
		{
		}

		public RecordHeader(int i, int j, bool flag, int k, int l, int i1) : base(i, j)
		{
			recordId = l;
			packedLength = k;
			extraValue = i1;
			// The raw length is re-encoded only if its bit 30 state differs from the flag. For
			// example, k = 100 with flag false becomes 0x400000C8.
			IsAtom(flag);
		}

		public RecordHeader(int i, int j, bool flag, int k) : base(i, j)
		{
			packedLength = k;
			IsAtom(flag);
			// Only this constructor marks the header as legacy. The parameterless one leaves every
			// field zero, which reads as an atom of length 0.
			legacy = true;
		}

		public bool IsLegacy()
		{
			return legacy;
		}

		internal int GetLength()
		{
			if ((packedLength & 0x40000000) == 0)
				return packedLength;
			// Worked example: 0x400000C8 masked gives 0xC8 = 200, and shifting right by one gives
			// back 100.
			return (packedLength & 0x2fffffff) >> 1;
		}

		internal bool IsAtom()
		{
			return (packedLength & 0x40000000) == 0;
		}
		
		internal void IsAtom(bool flag)
		{
			if(IsAtom() != flag)
			{
				if(flag)
				{
					// Going to atom form clears bit 30 and then halves the value. Going to the
					// other form doubles the value and sets bit 30, so the two branches undo each
					// other.
					packedLength &= unchecked((int)0xbfffffff);
					packedLength >>= 1;
				}
				else
				{
					packedLength <<= 1;
					packedLength |= 0x40000000;
				}
			}
		}

		internal int RecordId()
		{
			return recordId;
		}

		internal void RecordId(int value)
		{
			recordId = value;
		}

		internal int ExtraValue()
		{
			return extraValue;
		}

		internal void ExtraValue(int value)
		{
			extraValue = value;
		}

		public int GetHeaderSize()
		{
			return 8;
		}
		int ISizedRecord.Length()
		{
			return GetHeaderSize();
		}
		
		public int ReadFromBytes(sbyte[] abyte0, int i)
		{
			int j = i;
			recordId = ShortCodec.Read(abyte0, j);
			j += 2;
			packedLength = IntCodec.Read(abyte0, j);
			j += 4;
			extraValue = ShortCodec.Read(abyte0, j);
			j += 2;
			// Always 8, so the caller can advance its offset by the header size.
			return j - i;
		}
		
		public int ReadFromStream(Stream astream)
		{
			sbyte[] abyte0 = new sbyte[8];
			if(astream is InputStreamAccess)
				((InputStreamAccess)astream).ReadFully(abyte0);
			else if(astream is LEInputStream)
				((LEInputStream)astream).ReadFully(abyte0);
			else if(astream is DocumentInputStream)
				((DocumentInputStream)astream).ReadFully(abyte0);
			else
				StreamUtil.ReadFully(astream, abyte0, 0, abyte0.Length);
			// The count reported by the read call is not used; the result is always the 8 from
			// ReadFromBytes.
			return ReadFromBytes(abyte0, 0);
		}

		public void WriteToBytes(sbyte[] abyte0, int i)
		{
			// The caller must supply at least 8 bytes from i onward; the layout matches
			// ReadFromBytes.
			int j = i;
			ShortCodec.Write(abyte0, j, recordId);
			j += 2;
			IntCodec.Write(abyte0, j, packedLength);
			j += 4;
			ShortCodec.Write(abyte0, j, extraValue);
		}

		public override System.String Describe()
		{
			System.Text.StringBuilder stringbuffer = new System.Text.StringBuilder("");
			stringbuffer.Append("sprm: ");
			stringbuffer.Append(System.Convert.ToString(base.Identifier, 16));
			stringbuffer.Append("  addr: ");
			stringbuffer.Append(System.Convert.ToString(GetLength(), 16));
			// The label follows the atom bit: " check" for an atom, " no check" otherwise.
			if(IsAtom())
				stringbuffer.Append(" check");
			else
				stringbuffer.Append(" no check");
			return stringbuffer.ToString();
		}

		internal void AddToPackedLength(int amount)
		{			
			// Adds twice the amount, matching the shifted form that GetLength halves.
			packedLength += amount << 1;
		}

		private bool legacy;
		private int recordId;
		private int packedLength;
		private int extraValue;
	}
}
