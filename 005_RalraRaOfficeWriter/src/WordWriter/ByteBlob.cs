/*
 * Holds a fixed-length signed byte buffer that can be filled from a stream or an array, copied out
 * to an array, and shown as a hex listing. The constructor sets the size once, and ReadFrom and
 * CopyFrom both try to fill exactly that many bytes. Length reports the size so callers can
 * advance their own offsets.
 */
using RalraRa.OfficeWriter.Shared;
using System;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
	sealed internal class ByteBlob : RecordItem, ISizedRecord
	{
		public ByteBlob(int length)
		{
			// A negative length throws OverflowException here, so every constructed instance has a
			// non-null buffer.
			buffer = new sbyte[length];
		}

		/// <summary>
		/// Get length of the byte array
		/// </summary>
		public int Length()
		{
			if (buffer == null)
				return 0;

			return buffer.Length;
		}

		public override System.String Describe()
		{
			return HexUtil.ListHex(buffer);
		}

		public int ReadFrom(Stream astream)
		{
			// The first matching stream type picks the reader that fills the whole buffer, and the
			// method returns that reader's count.
			if (astream is InputStreamAccess)
				return ((InputStreamAccess)astream).ReadFully(buffer);
			if (astream is LEInputStream)
				return ((LEInputStream)astream).ReadFully(buffer);
			if (astream is DocumentInputStream)
				return ((DocumentInputStream)astream).ReadFully(buffer);
			else
				return StreamUtil.ReadFully(astream, buffer, 0, buffer.Length);
		}

		public int CopyFrom(sbyte[] abyte4, int index)
		{
			// The source needs at least index plus the buffer length bytes after index, or
			// Array.Copy throws; the return lets the caller step past the bytes consumed.
			System.Array.Copy(abyte4, index, buffer, 0, buffer.Length);			
			return buffer.Length;
		}

		public void CopyTo(sbyte[] abyte4, int index)
		{
			// The destination must have room for the whole buffer starting at index.
			System.Array.Copy(buffer, 0, abyte4, index, buffer.Length);
		}

		public override System.String ToDebugString()
		{
			System.Text.StringBuilder stringbuffer = new System.Text.StringBuilder("");
			stringbuffer.Append(HexUtil.ListHex(buffer));
			System.String s = stringbuffer.ToString();
			return s;
		}

		private sbyte[] buffer;
	}
}
