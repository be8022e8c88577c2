using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Maps file offsets of the text read from a file to character positions.</summary>
    internal sealed class FcToCpConverter
    {
        private readonly List<TextRange> ranges;

        public FcToCpConverter(List<TextRange> ranges)
        {
            this.ranges = ranges;
        }

        public IList<TextRange> Ranges
        {
            get { return ranges; }
        }
    }
}
