using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The character runs of the document (CHPX), read from the character FKPs the bin table
    /// points to, and written as new FKPs and a new bin table.
    /// </summary>
    internal sealed class CHPBinTable : PropertyNodeTable<CHPX>
    {
        public CHPBinTable(FcToCpConverter converter, sbyte[] mainStream, sbyte[] tableStream, int offset, int size, bool complex)
        {
            readFkps(converter, mainStream, tableStream, offset, size, 1, pos =>
            {
                if (pos == 0) return new sbyte[0];
                sbyte[] grpprl = new sbyte[mainStream[pos] & 0xff];
                Array.Copy(mainStream, pos + 1, grpprl, 0, grpprl.Length);
                return grpprl;
            }, (s, e, grpprl) => new CHPX(s, e, new SprmBuffer(grpprl)), (s, e) => new CHPX(s, e, new SprmBuffer()));
        }

        public IList<CHPX> TextRuns
        {
            get { return _nodes; }
        }

        protected override CHPX copy(CHPX node, int start, int end)
        {
            return new CHPX(start, end, (SprmBuffer) node.SprmBuf.Clone());
        }

        /// <summary>Adds an empty run with the given sprms at cpStart; returns its index.</summary>
        public int insert(int listIndex, int cpStart, SprmBuffer buf)
        {
            return insertNode(listIndex, cpStart, new CHPX(cpStart, cpStart, buf));
        }

        public int getChpxIndex(int cp)
        {
            return indexOf(cp);
        }

        public void dumpChpx(string label)
        {
            System.Diagnostics.Debug.WriteLine(label + ": " + ToDebugString(null));
        }

        /// <summary>
        /// Writes the runs as 512-byte FKPs at page boundaries of the main stream and their bin
        /// table to the table stream. Returns the number of FKPs.
        /// </summary>
        public int writeTo(WWFileSystem fs, int mainPos, CpToFcConverter converter, bool minimizeFileSize)
        {
            WWOutputStream main = fs.getStream("WordDocument");
            WWOutputStream table = fs.getStream(fs.TableStreamName);
            FormattedDiskPages.padToPage(main);
            WriteChpxFkpEnumerator pages = new WriteChpxFkpEnumerator(converter, writableNodes(), minimizeFileSize);
            return FormattedDiskPages.write(pages, main, table);
        }
    }
}
