/*
 * Writes formatted disk pages to the main stream and their bin table to the table stream.
 * padToPage moves the main stream to the next 512-byte boundary. write then copies each page from
 * the enumerator, records where it starts, and builds the bin table from the recorded file offsets
 * and page numbers. Call padToPage first, because write works out each page number by dividing the
 * current offset by 512.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Writes the FKPs of an enumerator and the bin table (PlcBte) that indexes them.</summary>
    internal static class FormattedDiskPages
    {
        public static void padToPage(WWOutputStream main)
        {
            // For an offset of 1300, rest is 276, so 236 zero bytes are written and the stream
            // moves to 1536, the start of page 3.
            int rest = main.Offset % 512;
            if (rest != 0)
            {
                byte[] pad = new byte[512 - rest];
                main.Write(pad, 0, pad.Length);
            }
        }

        public static int write<T>(WriteFkpEnumerator<T> pages, WWOutputStream main, WWOutputStream table) where T : PropertyNode
        {
            List<int> fcs = new List<int>();
            List<int> pns = new List<int>();
            int endFc = 0;
            while (pages.MoveNext())
            {
                fcs.Add(pages.CurrentStartFc);
                endFc = pages.CurrentEndFc;
                // The page number is the offset divided by 512, rounded down, so it is exact only
                // when the stream sits on a page boundary.
                pns.Add(main.Offset / 512);
                byte[] page = pages.Current;
                main.Write(page, 0, page.Length);
            }
            // The table holds n+1 file offsets followed by n page numbers; two pages give 12 + 8 =
            // 20 bytes.
            sbyte[] plex = new sbyte[(fcs.Count + 1) * 4 + pns.Count * 4];
            for (int i = 0; i < fcs.Count; i++)
            {
                LittleEndian.putInt(plex, i * 4, fcs[i]);
                LittleEndian.putInt(plex, (fcs.Count + 1) * 4 + i * 4, pns[i]);
            }
            // The last offset is the end offset of the final page; when there are no pages, the
            // table is the single value 0.
            LittleEndian.putInt(plex, fcs.Count * 4, endFc);
            table.Write(SupportClass.ToByteArray(plex), 0, plex.Length);
            // Returns the number of pages written, which equals the number of bin table entries.
            return pns.Count;
        }
    }
}
