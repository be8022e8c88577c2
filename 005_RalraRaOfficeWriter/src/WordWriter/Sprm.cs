namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Sprm codes used by name.</summary>
    internal static class Sprm
    {
        /// <summary>The offset of a run's picture or object data in the data stream.</summary>
        public const int sprmCPicLocation = 0x6A03;
    }
}
