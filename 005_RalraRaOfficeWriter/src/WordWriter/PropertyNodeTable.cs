using System;
using System.Collections.Generic;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The list operations shared by the character, paragraph and section tables. The list object
    /// never changes, because element models keep a reference to it.
    /// </summary>
    internal abstract class PropertyNodeTable<T> where T : PropertyNode
    {
        protected readonly List<T> _nodes = new List<T>();

        /// <summary>A copy of node covering [start, end) that shares nothing mutable with it.</summary>
        protected abstract T copy(T node, int start, int end);

        /// <summary>
        /// Puts node (given as an empty range at cpStart) at listIndex. A node at listIndex that
        /// holds cpStart is split there, the new node going between the halves; one that ends at
        /// cpStart is followed by the new node. Returns the index of the new node.
        /// </summary>
        protected int insertNode(int listIndex, int cpStart, T node)
        {
            node.Start = cpStart;
            node.End = cpStart;
            if (listIndex >= _nodes.Count)
            {
                _nodes.Add(node);
                return _nodes.Count - 1;
            }
            T current = _nodes[listIndex];
            if (current.Start < cpStart && cpStart >= current.End)
            {
                _nodes.Insert(listIndex + 1, node);
                return listIndex + 1;
            }
            if (current.Start < cpStart)
            {
                T rest = copy(current, cpStart, current.End);
                current.End = cpStart;
                _nodes.Insert(listIndex + 1, node);
                _nodes.Insert(listIndex + 2, rest);
                return listIndex + 1;
            }
            _nodes.Insert(listIndex, node);
            return listIndex;
        }

        /// <summary>Inserts copies of nodes at listIndex, splitting the node there at offset.</summary>
        public int insert(int listIndex, int offset, IList<T> nodes)
        {
            if (listIndex < _nodes.Count && listIndex >= 0)
            {
                T current = _nodes[listIndex];
                if (current.Start < offset && current.End > offset)
                {
                    T rest = copy(current, offset, current.End);
                    current.End = offset;
                    _nodes.Insert(listIndex + 1, rest);
                    listIndex++;
                }
                else if (current.Start < offset)
                {
                    listIndex++;
                }
            }
            listIndex = Math.Max(0, Math.Min(listIndex, _nodes.Count));
            _nodes.InsertRange(listIndex, nodes);
            return listIndex;
        }

        /// <summary>Appends copied nodes at the end of the list; returns the index of the first.</summary>
        public int append(IList<T> nodes)
        {
            int index = _nodes.Count;
            _nodes.AddRange(nodes);
            return index;
        }

        /// <summary>The node at listIndex grows by length; the nodes after it move.</summary>
        public void adjustForInsert(int listIndex, int length)
        {
            if (listIndex < 0 || listIndex >= _nodes.Count) return;
            T node = _nodes[listIndex];
            node.End = node.End + length;
            moveFrom(listIndex + 1, length);
        }

        /// <summary>
        /// For a table inserted at start: the empty nodes put there, from listIndex on, take
        /// length / unit characters in turn, unit each (one cell or row mark each); every later
        /// node moves by length.
        /// </summary>
        public void adjustForMassInsert(int listIndex, int start, int unit, int length)
        {
            int x = Math.Max(0, listIndex);
            while (x < _nodes.Count && _nodes[x].Start < start) x++;
            int pos = start;
            for (int k = 0; k < length / unit && x < _nodes.Count; k++, x++)
            {
                _nodes[x].Start = pos;
                pos += unit;
                _nodes[x].End = pos;
            }
            moveFrom(x, length);
        }

        /// <summary>The nodes after the count copied ones starting at listIndex move by length.</summary>
        public void adjustForCopyInsert(int listIndex, int count, int length)
        {
            moveFrom(listIndex + count, length);
        }

        /// <summary>The nodes from listIndex on move by length.</summary>
        private void moveFrom(int listIndex, int length)
        {
            for (int x = listIndex; x < _nodes.Count; x++)
            {
                T node = _nodes[x];
                node.Start = node.Start + length;
                node.End = node.End + length;
            }
        }

        /// <summary>
        /// Removes the text [offset, offset + length) from the nodes from listIndex on. Nodes
        /// wholly inside it become empty; later nodes move back.
        /// </summary>
        public void adjustForDelete(int listIndex, int offset, int length)
        {
            for (int x = Math.Max(0, listIndex); x < _nodes.Count; x++)
            {
                T node = _nodes[x];
                node.adjustForDelete(offset, length);
            }
        }

        /// <summary>
        /// Copies of the nodes startIndex..endIndex - 1 clipped to [start, end) and moved so that
        /// start becomes newStart.
        /// </summary>
        public IList<T> subList(int start, int end, int startIndex, int endIndex, int newStart)
        {
            List<T> result = new List<T>();
            for (int x = Math.Max(0, startIndex); x < endIndex && x < _nodes.Count; x++)
            {
                T node = _nodes[x];
                int s = Math.Max(node.Start, start);
                int e = Math.Min(node.End, end);
                if (e < s) continue;
                result.Add(copy(node, s - start + newStart, e - start + newStart));
            }
            return result;
        }

        /// <summary>The index of the node that holds cp (the last one when none does).</summary>
        protected int indexOf(int cp)
        {
            for (int x = 0; x < _nodes.Count; x++)
            {
                if (_nodes[x].Start <= cp && cp < _nodes[x].End) return x;
            }
            return _nodes.Count - 1;
        }

        /// <summary>The non-empty nodes in order, as they are written.</summary>
        protected List<T> writableNodes()
        {
            List<T> result = new List<T>();
            foreach (T node in _nodes)
            {
                if (node.End > node.Start) result.Add(node);
            }
            result.Sort((a, b) => a.Start.CompareTo(b.Start));
            return result;
        }

        /// <summary>Debug text: one line per node.</summary>
        public string ToDebugString(WWDocument doc)
        {
            StringBuilder sb = new StringBuilder(GetType().Name + ":\n");
            foreach (T node in _nodes)
            {
                sb.Append("  ").Append(node.ToDebugString()).Append('\n');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the FKPs that the bin table at offset in the table stream points to (bxSize bytes
        /// a run after the run's word offset): each run's fc range, clipped to each text range and
        /// turned into cps, becomes create(start, end, a copy of the grpprl grpprlAt reads at the
        /// run's place in the main stream, 0 for a run with none); then the gaps are filled. A
        /// paragraph run (13-byte BX) makes one node, in the text range that holds its mark (its
        /// last character), and the text before it that no run covers joins it.
        /// </summary>
        protected void readFkps(FcToCpConverter converter, sbyte[] mainStream, sbyte[] tableStream, int offset, int size, int bxSize,
            Func<int, sbyte[]> grpprlAt, Func<int, int, sbyte[], T> create, Func<int, int, T> empty)
        {
            int count = (size - 4) / 8;
            bool paragraphs = bxSize == 13;
            int end = 0;
            foreach (TextRange range in converter.Ranges) end = Math.Max(end, range.endCp);
            for (int i = 0; i < count; i++)
            {
                int pn = RalraRa.OfficeWriter.Shared.LittleEndian.getInt(tableStream, offset + (count + 1) * 4 + i * 4) & 0x3FFFFF;
                int page = pn * 512;
                int crun = mainStream[page + 511] & 0xff;
                for (int j = 0; j < crun; j++)
                {
                    int fcStart = RalraRa.OfficeWriter.Shared.LittleEndian.getInt(mainStream, page + j * 4);
                    int fcEnd = RalraRa.OfficeWriter.Shared.LittleEndian.getInt(mainStream, page + (j + 1) * 4);
                    int wordOffset = mainStream[page + (crun + 1) * 4 + j * bxSize] & 0xff;
                    sbyte[] grpprl = grpprlAt(wordOffset == 0 ? 0 : page + wordOffset * 2);
                    foreach (TextRange range in converter.Ranges)
                    {
                        int s = Math.Max(fcStart, range.startFc);
                        int e = Math.Min(fcEnd, range.endFc);
                        if (e <= s || paragraphs && e != fcEnd) continue;
                        _nodes.Add(create(range.FcToCp(s), range.FcToCp(e), (sbyte[]) grpprl.Clone()));
                    }
                }
            }
            fillGaps(end, empty, paragraphs);
        }

        /// <summary>
        /// Fills the holes between the nodes so that they cover [0, end): with empty nodes, or
        /// (toNext) by starting the node after a hole at the hole's start.
        /// </summary>
        protected void fillGaps(int end, Func<int, int, T> empty, bool toNext)
        {
            _nodes.Sort((a, b) => a.Start.CompareTo(b.Start));
            int pos = 0;
            for (int x = 0; x < _nodes.Count; x++)
            {
                if (toNext && _nodes[x].Start > pos) _nodes[x].Start = pos;
                if (_nodes[x].Start > pos)
                {
                    _nodes.Insert(x, empty(pos, _nodes[x].Start));
                    x++;
                }
                pos = Math.Max(pos, _nodes[x].End);
            }
            if (pos < end)
            {
                _nodes.Add(empty(pos, end));
            }
        }
    }
}
