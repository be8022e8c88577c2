using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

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
            int count = (size - 4) / 8;
            int end = 0;
            foreach (TextRange range in converter.Ranges) end = Math.Max(end, range.endCp);
            for (int i = 0; i < count; i++)
            {
                int pn = LittleEndian.getInt(tableStream, offset + (count + 1) * 4 + i * 4) & 0x3FFFFF;
                int page = pn * 512;
                int crun = mainStream[page + 511] & 0xff;
                for (int j = 0; j < crun; j++)
                {
                    int fcStart = LittleEndian.getInt(mainStream, page + j * 4);
                    int fcEnd = LittleEndian.getInt(mainStream, page + (j + 1) * 4);
                    int wordOffset = mainStream[page + (crun + 1) * 4 + j] & 0xff;
                    sbyte[] grpprl = new sbyte[0];
                    if (wordOffset != 0)
                    {
                        int cb = mainStream[page + wordOffset * 2] & 0xff;
                        grpprl = new sbyte[cb];
                        Array.Copy(mainStream, page + wordOffset * 2 + 1, grpprl, 0, cb);
                    }
                    foreach (TextRange range in converter.Ranges)
                    {
                        int s = Math.Max(fcStart, range.startFc);
                        int e = Math.Min(fcEnd, range.endFc);
                        if (e <= s) continue;
                        _nodes.Add(new CHPX(range.FcToCp(s), range.FcToCp(e), new SprmBuffer((sbyte[]) grpprl.Clone())));
                    }
                }
            }
            fillGaps(end, (s, e) => new CHPX(s, e, new SprmBuffer()));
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
