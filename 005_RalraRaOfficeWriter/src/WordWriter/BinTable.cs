using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Shared position updates for lists of property nodes sorted by Start.</summary>
    internal static class BinTable<T> where T : PropertyNode
    {
        /// <summary>
        /// For plexes that mark single positions: entries inside the deleted text go, entries
        /// after it move back by length. index is the first entry at or after start.
        /// </summary>
        public static void adjustForPositionalDelete(IList<T> props, int index, int start, int length)
        {
            int end = start + length;
            for (int j = props.Count - 1; j >= index && j >= 0; j--)
            {
                T node = props[j];
                if (node.Start >= end)
                {
                    node.Start = node.Start - length;
                    node.End = node.End - length;
                }
                else if (node.Start >= start)
                {
                    props.RemoveAt(j);
                }
            }
        }

        /// <summary>Moves every entry at or after start by length.</summary>
        public static void adjustForPositionalInsert(IList<T> props, int start, int length)
        {
            foreach (T node in props)
            {
                if (node.Start >= start)
                {
                    node.Start = node.Start + length;
                    node.End = node.End + length;
                }
            }
        }

        /// <summary>Index of the first entry whose Start is at or after cp.</summary>
        public static int firstAtOrAfter(IList<T> props, int cp)
        {
            int lo = 0, hi = props.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (props[mid].Start < cp) lo = mid + 1; else hi = mid;
            }
            return lo;
        }
    }
}
