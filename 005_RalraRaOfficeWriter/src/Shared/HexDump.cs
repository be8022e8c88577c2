namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Hexadecimal text of bytes, for the class id's string form.
    /// </summary>
    internal static class HexDump
    {
        /// <summary>Two upper-case hex digits.</summary>
        public static string toHex(sbyte value)
        {
            return SAHexDump.toHex(value & 0xFF, 2);
        }
    }
}
