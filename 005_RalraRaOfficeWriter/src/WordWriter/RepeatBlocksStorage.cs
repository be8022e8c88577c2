using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Stores the repeat block regions
    /// </summary>
    internal sealed class RepeatBlocksStorage
    {
        internal readonly List<RepeatBlock> ranges;

        public RepeatBlocksStorage()
        {
            ranges = new List<RepeatBlock>();
        }

        /// <summary>
        /// Add the specified repeat range
        /// </summary>
        /// <param name="aName">The name of the repeat range</param>
        internal void addRange(String aName)
        {
            // A repetition of -1 is passed on when no maximum is given.
            addRange(aName, -1, null);
        }

        /// <summary>
        /// Add the specified repeat range using the specified data source
        /// </summary>
        /// <param name="aName">The name of the repeat range</param>
        /// <param name="aDataSource">The tabular datasource</param>
        internal void addRange(String aName, RalraRa.OfficeWriter.Shared.DataSource aDataSource)
        {
            addRange(aName, -1, aDataSource);
        }

        /// <summary>
        /// Add the specified repeat range with the maximum number of times
        /// the repeat range is repeated
        /// </summary>
        /// <param name="aName">The name of the repeat range</param>
        /// <param name="aMaxRepetition">The maximum number of times this repeat range should be repeated</param>
        internal void addRange(String aName, int aMaxRepetition)
        {
            addRange(aName, aMaxRepetition, null);
        }

        /// <summary>
        /// Add the specified repeat range with the maximum number of times
        /// the repeat range is repeated using the specified tabular data source
        /// </summary>
        /// <param name="aName">The name of the repeat range</param>
        /// <param name="aMaxRepetition">The maximum number of times this repeat range should be repeated</param>
        /// <param name="aDataSource">The tabular datasource</param>
        internal void addRange(String aName, int aMaxRepetition, RalraRa.OfficeWriter.Shared.DataSource aDataSource)
        {
            ranges.Add(new RepeatBlock(aName, aMaxRepetition, aDataSource));
        }

        /// <summary>
        /// Populate the repeat block regions based on the bookmark character positions
        /// </summary>
        /// <param name="aBkmAnalyzer">An analyzer which holds information about the bookmark regions</param>
        internal void populateRanges(BookmarkAnalyzer aBkmAnalyzer)
        {
            List<RepeatBlock> empty = new List<RepeatBlock>();

            foreach (RepeatBlock blk in ranges)
            {
                blk.populate(aBkmAnalyzer);
                if (blk.Empty)
                {
                    empty.Add(blk);
                }
            }
            // remove the empty ranges
            foreach (RepeatBlock rpt in empty)
            {
                ranges.Remove(rpt);
            }
            sort();
            validate();
        }

        /// <summary>
        /// Checks whether aR1 overlaps with aR2
        /// </summary>
        /// <param name="aR1">The first repeat block</param>
        /// <param name="aR2">The second repeat block</param>
        /// <returns>True if the repeat blocks given overlap</returns>
        private static bool doRangesOverlap(RepeatBlock aR1, RepeatBlock aR2)
        {
            if (((aR2.mStartCP < aR1.mStartCP) && (aR2.mEndCP > aR1.mStartCP)) && (aR2.mEndCP < aR1.mEndCP))
            {
                return true;
            }
            else if (((aR1.mStartCP < aR2.mStartCP) && (aR1.mEndCP > aR2.mStartCP)) && (aR1.mEndCP < aR2.mEndCP))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether repeat block aR1 is nested within aR2 or whether
        /// repeat block aR2 is nested within aR1
        /// </summary>
        /// <param name="aR1">The first repeat block</param>
        /// <param name="aR2">The second repeat block</param>
        /// <returns>True if the two repeat blocks are nested</returns>
        private static bool areRangesNested(RepeatBlock aR1, RepeatBlock aR2)
        {
            return (isRangeNestedIn(aR1, aR2) || isRangeNestedIn(aR2, aR1));
        }

        /// <summary>
        /// Checks whether repeat block aR1 is nested within repeat block aR2
        /// </summary>
        /// <param name="aR1">The first repeat block</param>
        /// <param name="aR2">The second repeat block</param>
        /// <returns>True if repeat block 1 is nested within repeat block r2</returns>
        private static bool isRangeNestedIn(RepeatBlock aR1, RepeatBlock aR2)
        {
            return ((aR1.mStartCP >= aR2.mStartCP) && (aR1.mEndCP <= aR2.mEndCP));
        }

        /// <summary>
        /// Sorts the repeat blocks
        /// </summary>
        private void sort()
        {
            for (int i = ranges.Count - 1; i > 0; --i)
            {
                RepeatBlock outer = ranges[0];
                for (int j = 0; j < i; ++j)
                {
                    RepeatBlock inner = ranges[j + 1];
                    if (outer.compareTo(inner) == true)
                    {
                        RepeatBlock tmp = outer;
                        ranges[j] = inner;
                        ranges[j + 1] = tmp;
                        outer = tmp;
                    }
                    else
                        outer = inner;
                }
            }
        }

        /// <summary>
        /// Validates the repeat blocks
        /// </summary>
        private void validate()
        {
            int size = ranges.Count;
            RepeatBlock r1 = null;

            if (size > 0)
            {
                r1 = ranges[0];
            }

            for (int i = 0; i < (size - 1); ++i)
            {
                RepeatBlock r2 = ranges[i + 1];
                if (areRangesNested(r1, r2))
                {
                    throw new SAException(StringResource.NestedRangesException + r1.mName +
                        StringResource.NamesCommaSeparator + r2.mName);
                }
                else if (doRangesOverlap(r1, r2))
                {
                    throw new SAException(StringResource.OverlappingRangesException + r1.mName +
                        StringResource.NamesCommaSeparator + r2.mName);
                }
                r1 = r2;
            }
        }

        /// <summary>
        /// Add the repeat range
        /// </summary>
        /// <param name="repeatBlock">The repeat block which contains information about the repeat range</param>
        public void addRange(RepeatBlock repeatBlock)
        {
            ranges.Add(repeatBlock);
        }
    }
}
