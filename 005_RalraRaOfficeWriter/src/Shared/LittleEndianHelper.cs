namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Little-endian reads and writes for the property set and drawing parsers, with unsigned
    /// 32-bit values kept in a long.
    /// </summary>
    internal static class LittleEndianHelper
    {
        public static short readShort(sbyte[] aBuf, int aOffset)
        {
            return LittleEndian.getShort(aBuf, aOffset);
        }

        public static int readInt(sbyte[] aBuf, int aOffset)
        {
            return LittleEndian.getInt(aBuf, aOffset);
        }

        /// <summary>The four bytes at aOffset as 0 to 4294967295.</summary>
        public static long readIntU(sbyte[] aBuf, int aOffset)
        {
            return LittleEndian.getInt(aBuf, aOffset) & 0xFFFFFFFFL;
        }

        /// <summary>Writes the low 32 bits of aValue at aOffset.</summary>
        public static void writeIntU(long aValue, sbyte[] aBuf, int aOffset)
        {
            LittleEndian.putInt(aBuf, aOffset, unchecked((int)aValue));
        }
    }
}
