/*
 * Map entry that carries a second payload array beside the base buffer and offset. Its size
 * depends only on the base buffer. The payload is checked for a fixed length of 12 whenever it is
 * read, including when Shift copies the entry to a new offset.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	sealed internal class EmbeddedDataEntry : ExtendedMapEntry
	{
		internal EmbeddedDataEntry(sbyte[] sedBuf, int fc, sbyte[] sed) : base(sedBuf, fc)
		{
			payload = sed;
		}

		internal override int GetSize()
		{
			sbyte[] data = GetBuffer();
			if (data == null)
				return 4;

			// For example, a 10-byte buffer gives a size of 28.
			return 18 + data.Length;
		}

		internal sbyte[] GetData()
		{
			if (payload == null)
				return null;

			// A null payload passes through unchecked, but any non-null payload other than 12
			// bytes is rejected.
			if (payload.Length != 12)
				throw new RecordFormatException("bad sed size");

			return payload;
		}

		internal override void SetSize(int value)
		{
			base.SetSize(value);
		}
		
		internal override ExtendedMapEntry Shift(int value)
		{
			// Shift calls GetData, so a payload of the wrong length throws here instead of being
			// copied.
			return new EmbeddedDataEntry(GetBuffer(), GetOffset() + value, GetData());
		}

		private sbyte[] payload;
	}
}
