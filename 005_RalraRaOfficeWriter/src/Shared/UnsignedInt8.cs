namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// An unsigned byte kept in an sbyte buffer.
    /// </summary>
    internal static class UnsignedInt8
    {
        /// <summary>The byte at aOffset as 0-255.</summary>
        public static int getValue(sbyte[] aBuffer, int aOffset)
        {
            return aBuffer[aOffset] & 0xFF;
        }

        public static void putValue(sbyte[] aBuffer, int aOffset, int aValue)
        {
            aBuffer[aOffset] = valueOf(aValue);
        }

        /// <summary>The low 8 bits of aValue as a buffer byte (200 becomes -56).</summary>
        public static sbyte valueOf(int aValue)
        {
            return unchecked((sbyte)aValue);
        }
    }
}
