/*
 * Static readers for a raw bookmark-first descriptor. The 16-bit value at offset 0 is an index,
 * and the word at offset 2 packs a table-column flag (mask 0x8000), a first column (bits 0–6) and
 * a last column (bits 8–14).
 */
using SA = RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal class BookmarkFirstDescriptor
	{
        public static int getBKLIndex(sbyte[] aRawBKFDescriptor)
        {
            return SA.UnsignedInt16.getValue(aRawBKFDescriptor, 0);
        }

		public static bool isTableCol(sbyte[] aRawBKFDescriptor)
		{
			int val = SA.UnsignedInt16.getValue(aRawBKFDescriptor, 2);
			return !(SA.BitFieldInt16.getValue(val, 32768) == 0);
		}

		public static int getFirstCol(sbyte[] aRawBKFDescriptor)
		{
			int val = SA.UnsignedInt16.getValue(aRawBKFDescriptor, 2);
			return val & 127;
		}

		public static int getLastCol(sbyte[] aRawBKFDescriptor)
		{
			int val = SA.UnsignedInt16.getValue(aRawBKFDescriptor, 2);
			// For example, a word of 0x0502 gives first column 2 and last column 5.
			return (val & 32512) >> 8;
		}
	}
}
