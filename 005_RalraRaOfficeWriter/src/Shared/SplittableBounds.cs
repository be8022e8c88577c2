/*
 * Tracks what is left of a non-negative integer range after sub-ranges are cut out of it. The
 * constructor starts with one inclusive pair. Each Whittle call removes an inclusive span from
 * every stored pair, which can shorten, split or drop pairs. Bounds returns the remaining pairs in
 * ascending order.
 */
using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary> A constrained subset of an integer interval, itself an integer interval
    /// subject only to one or more non-overlapping constraints.</summary>
    /// <history> 11 June 2008 Created. </history>
    internal class SplittableBounds
    {
        /// <summary>
        /// Inclusive pairs still available; Whittle edits them in place, and both Bounds and
        /// VerifyNoOverlap reorder this list.
        /// </summary>
        private readonly List<IntPair> bounds = new List<IntPair>();

        public SplittableBounds(int first, int last)
        {
            if (first < 0)
            {
                throw new ArgumentOutOfRangeException("first", "first must be >= 0");
            }
            if (last < 0)
            {
                throw new ArgumentOutOfRangeException("last", "last must be >= 0");
            }
            if (first > last)
            {
                throw new ArgumentOutOfRangeException("first", "first must be <= last");
            }

            bounds.Add(new IntPair(first, last));
        }

        /// <summary>
        /// Removes the inclusive span begin..end from each pair. Example: on [0,10], Whittle(3,5)
        /// leaves [0,2] and [6,10]; Whittle(0,10) instead sets last to -1, skips the empty [11,10]
        /// and drops the pair.
        /// </summary>
        public void Whittle(int begin, int end)
        {
            // Additions and removals wait until after the loop, because changing the List inside
            // foreach throws InvalidOperationException; editing a pair's fields in place is
            // allowed.
            List<IntPair> toBeRemoved = new List<IntPair>();
            List<IntPair> toBeAdded = new List<IntPair>();

            foreach (IntPair bound in bounds)
            {
                bool beginInside = begin >= bound.first && begin <= bound.last;
                bool endInside = end >= bound.first && end <= bound.last;

                // The span lies inside this pair, so the left part stays here and the right part,
                // if non-empty, is queued as a new pair.
                if (beginInside && endInside)
                {
                    int originalLast = bound.last;
                    bound.last = begin - 1;
                    IntPair one = new IntPair(end + 1, originalLast);
                    if (one.first <= one.last)
                    {
                        toBeAdded.Add(one);
                    }
                }
                else if (beginInside)
                {
                    bound.last = begin - 1;
                }
                else if (endInside)
                {
                    bound.first = end + 1;
                }
                else if (begin < bound.first && end > bound.last)
                {
                    // The span reaches past both ends of the pair, so nothing of the pair remains.
                    toBeRemoved.Add(bound);
                }

                // A trimmed pair can end up empty; for example, begin equal to first gives last =
                // first - 1.
                if (bound.first > bound.last)
                {
                    toBeRemoved.Add(bound);
                }
            }

            bounds.AddRange(toBeAdded);
            foreach (IntPair remove in toBeRemoved)
            {
                bounds.Remove(remove);
            }
        }

        /// <summary>
        /// Sorts in place and returns the internal list itself, so a caller's edits change this
        /// object.
        /// </summary>
        public IList<IntPair> Bounds
        {
            get
            {
                bounds.Sort(new CompareIntPairs());
                return bounds;
            }
        }

        private class CompareIntPairs : IComparer<IntPair>
        {
            public int Compare(IntPair x, IntPair y)
            {
                int firstCmp = x.first.CompareTo(y.first);
                if (firstCmp != 0)
                {
                    return firstCmp;
                }
                return x.last.CompareTo(y.last);
            }
        }

        /// <summary>
        /// Sorted pairs fail when the earlier pair's first or last lies inside the next pair.
        /// Example: [0,5] then [3,8] fails because 5 lies in 3..8.
        /// </summary>
        public bool VerifyNoOverlap()
        {
            bounds.Sort(new CompareIntPairs());
            IntPair lastBound = null;
            foreach (IntPair currentBound in Bounds)
            {
                if (lastBound != null)
                {
                    bool overlap1 = lastBound.first >= currentBound.first && lastBound.first <= currentBound.last;
                    if (overlap1)
                    {
                        return false;
                    }
                    bool overlap2 = lastBound.last >= currentBound.first && lastBound.last <= currentBound.last;
                    if (overlap2)
                    {
                        return false;
                    }
                }
                lastBound = currentBound;
            }
            return true;
        }
    }
}
