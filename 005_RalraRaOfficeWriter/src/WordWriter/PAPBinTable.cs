using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The paragraphs of the document (PAPX), read from the paragraph FKPs the bin table points
    /// to, and written as new FKPs and a new bin table.
    /// </summary>
    internal sealed class PAPBinTable : PropertyNodeTable<PAPX>
    {
        public PAPBinTable(FcToCpConverter converter, sbyte[] mainStream, sbyte[] tableStream, sbyte[] dataStream, int offset, int size, bool complex)
        {
            readFkps(converter, mainStream, tableStream, offset, size, 13, pos =>
            {
                if (pos == 0) return new sbyte[2];
                int cb = mainStream[pos] & 0xff;
                int length;
                if (cb == 0)
                {
                    length = 2 * (mainStream[pos + 1] & 0xff);
                    pos += 2;
                }
                else
                {
                    length = 2 * cb - 1;
                    pos += 1;
                }
                sbyte[] grpprl = new sbyte[Math.Max(2, length)];
                Array.Copy(mainStream, pos, grpprl, 0, Math.Min(length, mainStream.Length - pos));
                return grpprl;
            }, (s, e, grpprl) => new PAPX(s, e, new SprmBuffer(grpprl, true)),
                (s, e) => new PAPX(s, e, new SprmBuffer(new sbyte[2], true)));
        }

        public IList<PAPX> Paragraphs
        {
            get { return _nodes; }
        }

        protected override PAPX copy(PAPX node, int start, int end)
        {
            node.storeTableProperties();
            return new PAPX(start, end, (SprmBuffer) node.SprmBuf.Clone());
        }

        /// <summary>
        /// Adds an empty paragraph with the given style and sprms at cpStart; returns its index.
        /// At the mark of the paragraph at listIndex (where an element inserts a paragraph after
        /// its last one, the new mark going before the old), the new paragraph follows that
        /// paragraph: the old one ends with the new mark, the new one takes the old mark.
        /// </summary>
        public int insert(int listIndex, int cpStart, SprmBuffer buf)
        {
            if (listIndex >= 0 && listIndex < _nodes.Count)
            {
                PAPX current = _nodes[listIndex];
                if (current.Start < cpStart && cpStart == current.End - 1)
                {
                    _nodes.Insert(listIndex + 1, new PAPX(current.End, current.End, buf));
                    return listIndex + 1;
                }
            }
            return insertNode(listIndex, cpStart, new PAPX(cpStart, cpStart, buf));
        }

        /// <summary>Joins the paragraph at index to the one before it.</summary>
        public void mergeBack(int index)
        {
            if (index <= 0 || index >= _nodes.Count) return;
            PAPX previous = _nodes[index - 1];
            previous.End = Math.Max(previous.End, _nodes[index].End);
            _nodes.RemoveAt(index);
        }

        /// <summary>
        /// Writes the paragraphs as 512-byte FKPs at page boundaries of the main stream and their
        /// bin table to the table stream. Returns the number of FKPs.
        /// </summary>
        public int writeTo(WWFileSystem fs, int mainPos, CpToFcConverter converter, bool minimizeFileSize)
        {
            WWOutputStream main = fs.getStream("WordDocument");
            WWOutputStream table = fs.getStream(fs.TableStreamName);
            FormattedDiskPages.padToPage(main);
            foreach (PAPX papx in _nodes) papx.storeTableProperties();
            WritePapxFkpEnumerator pages = new WritePapxFkpEnumerator(converter, writableNodes(), minimizeFileSize);
            return FormattedDiskPages.write(pages, main, table);
        }
    }
}
