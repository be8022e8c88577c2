/*
 * Keeps the document's bookmarks as entries of name, start, end and BKC word, in the order of
 * their starts. They are built from the name table and the start and end plexes. The insert and
 * delete updates shift them as text changes, and they are written back out as a new name table and
 * new plexes. Name lookups ignore case and return the first match. startSubList and endSubList
 * work as a pair: each start node carries its entry index, so that the matching ends can be found
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The bookmarks of the document: the names (SttbfBkmk), the starts (PlcfBkf, whose BKF
    /// gives the index of the matching end) and the ends (PlcfBkl).
    /// </summary>
    internal sealed class Bookmarks
    {
        /// <summary>
        /// Bkc is the second BKF word, either as read from the file or as composed by
        /// insertNewBookmark.
        /// </summary>
        private sealed class Entry
        {
            public string Name;
            public int Start;
            public int End;
            public short Bkc;
        }

        private readonly List<Entry> _entries = new List<Entry>();
        /// <summary>
        /// This is the final CP written to both output plexes, taken from the larger of the two
        /// input plexes and replaceable through EndCp.
        /// </summary>
        private int _endCp;

        public Bookmarks(WordStringTable names, PlexOfCps starts, PlexOfCps ends)
        {
            IList<GenericPropertyNode> startNodes = starts.Properties;
            IList<GenericPropertyNode> endNodes = ends.Properties;
            // Stops at the shorter of the starts and the names, so extra items in either are
            // dropped.
            for (int i = 0; i < startNodes.Count && i < names.size(); i++)
            {
                sbyte[] bkf = startNodes[i].Bytes;
                // The first BKF word indexes the ends plex; an index out of range collapses the
                // bookmark to zero length at its start.
                int ibkl = LittleEndian.getShort(bkf, 0);
                Entry e = new Entry();
                e.Name = names.getString(i);
                e.Start = startNodes[i].Start;
                e.End = ibkl >= 0 && ibkl < endNodes.Count ? endNodes[ibkl].Start : e.Start;
                e.Bkc = LittleEndian.getShort(bkf, 2);
                _entries.Add(e);
            }
            _endCp = Math.Max(starts.EndCp, ends.EndCp);
        }

        public int size()
        {
            return _entries.Count;
        }

        public int EndCp
        {
            set { _endCp = value; }
        }

        public bool bookmarkExists(string name)
        {
            return find(name) != null;
        }

        private Entry find(string name)
        {
            foreach (Entry e in _entries)
            {
                // With duplicate names, the earliest entry in the list wins.
                if (string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase)) return e;
            }
            return null;
        }

        /// <summary>The start and end of the named bookmark, or null.</summary>
        public int[] getRange(string name)
        {
            Entry e = find(name);
            return e == null ? null : new int[] { e.Start, e.End };
        }

        public void insertNewBookmark(string name, int start, int end)
        {
            insertNewBookmark(name, start, end, 0, 0);
        }

        /// <summary>Adds a bookmark; a table-column bookmark gives its first and last cell + 1.</summary>
        public void insertNewBookmark(string name, int start, int end, int itcFirst, int itcLim)
        {
            Entry e = new Entry();
            e.Name = name;
            e.Start = start;
            e.End = end;
            // The first cell goes in the low 7 bits and the limit in bits 8 to 14, with the top
            // bit set when the limit exceeds the first cell. Example: itcFirst 1 and itcLim 3 give
            // 0x8301, while a plain bookmark (0, 0) gives 0.
            e.Bkc = (short) ((itcFirst & 0x7f) | ((itcLim & 0x7f) << 8) | (itcLim > itcFirst ? 0x8000 : 0));
            int i = 0;
            while (i < _entries.Count && _entries[i].Start <= start) i++;
            _entries.Insert(i, e);
        }

        /// <summary>The starts in [start, end), made relative to start.</summary>
        public List<GenericPropertyNode> startSubList(int start, int end)
        {
            List<GenericPropertyNode> result = new List<GenericPropertyNode>();
            for (int i = 0; i < _entries.Count; i++)
            {
                Entry e = _entries[i];
                if (e.Start >= start && e.Start < end)
                {
                    // The node's data holds the bookmark's index, for endSubList.
                    sbyte[] index = new sbyte[4];
                    LittleEndian.putInt(index, 0, i);
                    result.Add(new GenericPropertyNode(e.Start - start, e.Start - start, index));
                }
            }
            return result;
        }

        /// <summary>
        /// The ends of the bookmarks startSubList gave (matched in order), made relative to
        /// offset.
        /// </summary>
        public List<GenericPropertyNode> endSubList(List<GenericPropertyNode> starts, int offset)
        {
            List<GenericPropertyNode> result = new List<GenericPropertyNode>();
            foreach (GenericPropertyNode startNode in starts)
            {
                // The stored indices are only valid if no bookmark was inserted or removed since
                // startSubList.
                Entry e = _entries[LittleEndian.getInt(startNode.Bytes, 0)];
                // Ends are made relative to offset, which the caller may choose differently from
                // the start passed to startSubList.
                result.Add(new GenericPropertyNode(e.End - offset, e.End - offset, new sbyte[0]));
            }
            return result;
        }

        /// <summary>The names of the bookmarks starting in [start, end).</summary>
        public ArrayList nameSubList(int start, int end)
        {
            ArrayList result = new ArrayList();
            foreach (Entry e in _entries)
            {
                if (e.Start >= start && e.Start < end) result.Add(e.Name);
            }
            return result;
        }

        public void updateForInsert(int cp, int length, ElementModel source)
        {
            foreach (Entry e in _entries)
            {
                // Positions exactly at cp move too. Example: with [10,20], inserting 5 at 10 gives
                // [15,25], and inserting 5 at 20 gives [10,25].
                if (e.Start >= cp) e.Start += length;
                if (e.End >= cp) e.End += length;
            }
        }

        public void updateForDelete(int cp, int length, ElementModel source)
        {
            int end = cp + length;
            for (int i = _entries.Count - 1; i >= 0; i--)
            {
                Entry e = _entries[i];
                // A bookmark lying wholly inside the deleted range is removed, including a
                // zero-length one within it.
                if (e.Start >= cp && e.End <= end && length > 0)
                {
                    _entries.RemoveAt(i);
                    continue;
                }
                // A start after the range moves back by length, and a start inside it clamps to
                // cp. Example: deleting 10 to 20 turns [12,30] into [10,20].
                e.Start = e.Start >= end ? e.Start - length : Math.Min(e.Start, cp > e.Start ? e.Start : cp);
                // An end inside the range clamps to cp, but never before the start. Example:
                // deleting 10 to 20 turns [5,15] into [5,10].
                e.End = e.End >= end ? e.End - length : Math.Max(Math.Min(e.End, cp), e.Start);
            }
        }

        public WordStringTable Names
        {
            get
            {
                // Each read builds a new table from the current entries.
                WordStringTable names = new WordStringTable(null, 0, 0);
                foreach (Entry e in _entries) names.addString(e.Name, new sbyte[0]);
                return names;
            }
        }

        /// <summary>The ends in CP order; ends[i] is the end of the bookmark at EndIndex(i).</summary>
        private List<int> sortedEnds()
        {
            List<int> order = new List<int>();
            for (int i = 0; i < _entries.Count; i++) order.Add(i);
            // Ties in end are broken by entry index, so equal ends always come out in the same
            // order.
            order.Sort((a, b) => _entries[a].End != _entries[b].End ? _entries[a].End.CompareTo(_entries[b].End) : a.CompareTo(b));
            return order;
        }

        public PlexOfCps StartPlex
        {
            get
            {
                List<int> ends = sortedEnds();
                PlexOfCps plex = new PlexOfCps(4);
                for (int i = 0; i < _entries.Count; i++)
                {
                    sbyte[] bkf = new sbyte[4];
                    // The first word is this entry's rank among the sorted ends, which is the
                    // position of its end in EndPlex; the constructor reads it back the same way.
                    LittleEndian.putShort(bkf, 0, (short) ends.IndexOf(i));
                    LittleEndian.putShort(bkf, 2, _entries[i].Bkc);
                    plex.Properties.Add(new GenericPropertyNode(_entries[i].Start, _entries[i].Start, bkf));
                }
                plex.EndCp = _endCp;
                return plex;
            }
        }

        public PlexOfCps EndPlex
        {
            get
            {
                PlexOfCps plex = new PlexOfCps(0);
                foreach (int i in sortedEnds())
                {
                    plex.Properties.Add(new GenericPropertyNode(_entries[i].End, _entries[i].End, new sbyte[0]));
                }
                plex.EndCp = _endCp;
                return plex;
            }
        }
    }
}
