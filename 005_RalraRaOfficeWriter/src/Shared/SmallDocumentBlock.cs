namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A 64-byte block of the mini stream, where the compound file keeps streams under 4096 bytes.
    /// </summary>
    internal static class SmallDocumentBlock
    {
        /// <summary>Bytes taken by the given number of small blocks.</summary>
        public static int calcSize(int blockCount)
        {
            return blockCount * POIFSConstants.SMALL_BLOCK_SIZE;
        }
    }
}
