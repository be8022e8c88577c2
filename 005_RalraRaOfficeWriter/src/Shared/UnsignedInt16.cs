namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// An unsigned little-endian 16-bit number kept in an sbyte buffer.
    /// </summary>
    internal static class UnsignedInt16
    {
        /// <summary>The two bytes at aOffset as 0-65535.</summary>
        public static int getValue(sbyte[] aBuffer, int aOffset)
        {
            return LittleEndian.getUShort(aBuffer, aOffset);
        }

        public static void putValue(sbyte[] aBuffer, int aOffset, int aValue)
        {
            LittleEndian.putShort(aBuffer, aOffset, unchecked((short)aValue));
        }
    }
}
