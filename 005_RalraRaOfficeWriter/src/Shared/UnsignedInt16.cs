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
            return (aBuffer[aOffset] & 0xFF) | ((aBuffer[aOffset + 1] & 0xFF) << 8);
        }

        public static void putValue(sbyte[] aBuffer, int aOffset, int aValue)
        {
            aBuffer[aOffset] = unchecked((sbyte)aValue);
            aBuffer[aOffset + 1] = unchecked((sbyte)(aValue >> 8));
        }
    }
}
