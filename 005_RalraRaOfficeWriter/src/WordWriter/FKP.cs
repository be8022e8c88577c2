namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Formatted disk pages (FKPs) of character or paragraph properties.</summary>
    internal static class FKP
    {
        /// <summary>The size of an FKP: one 512-byte page of the main stream.</summary>
        public const int BLOCK_SIZE = 512;
    }
}
