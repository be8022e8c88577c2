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

        /// <summary>The character position of fc, or -1 when no piece holds it.</summary>
        public int FcToCp(int fc)
        {
            foreach (TextRange range in ranges)
            {
                if (range.ContainsFc(fc))
                {
                    return range.FcToCp(fc);
                }
            }
            return -1;
        }
    }
}
