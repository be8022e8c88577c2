/*
 * Turns a character position into a file offset by scanning the TextRanges in list order and
 * delegating to the first range whose endCp lies past the position. It returns -1 when no range
 * matches.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    class CpToFcConverter
    {
        protected List<TextRange> ranges;

        public CpToFcConverter(List<TextRange> ranges)
        {
            this.ranges = ranges;
        }

        public int CpToFc(int cp)
        {
            foreach (TextRange range in ranges)
            {
                if (range.endCp > cp)
                {
                    return range.CpToFc(cp);
                }
            }
            return -1;
        }

        /// <summary>
        /// Unlike CpToFc, this also accepts a cp equal to a range's endCp, so the exclusive end of
        /// a span maps to its closing offset.
        /// </summary>
        public int CpToFcAtEnd(int cp)
        {
            foreach (TextRange range in ranges)
            {
                if (range.endCp >= cp)
                {
                    return range.CpToFc(cp);
                }
            }
            return -1;
        }
    }
}
