/*
 * Builds the grpprl of table sprms that turns one set of row properties into another.
 * Justification, split, header, row height, autofit, width and indent sprms appear only for values
 * that differ between newTAP and oldTAP. Borders, default cell padding and the cell definition are
 * written from newTAP alone. Each sprm goes into a list with its byte count summed, and
 * SprmUtils.getGrpprl joins them.
 */
using System.Collections;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The table sprms that turn one set of table row properties into another.</summary>
    internal static class TableSprmCompressor
    {
        public static sbyte[] compressTableProperty(TableFormattingModelImpl newTAP, TableFormattingModelImpl oldTAP)
        {
            ArrayList sprmList = new ArrayList();
            int size = 0;
            if (newTAP.Jc != oldTAP.Jc)
            {
                // Justification is written under two opcodes, and cannot-split likewise below, so
                // both sprm forms carry the same value.
                size += SprmUtils.addSprm(0x5400, newTAP.Jc, null, sprmList);
                size += SprmUtils.addSprm(0x548A, newTAP.Jc, null, sprmList);
            }
            if (newTAP.FCantSplit != oldTAP.FCantSplit)
            {
                size += SprmUtils.addSprm(0x3403, newTAP.FCantSplit ? 1 : 0, null, sprmList);
                size += SprmUtils.addSprm(0x3644, newTAP.FCantSplit ? 1 : 0, null, sprmList);
            }
            if (newTAP.FTableHeader != oldTAP.FTableHeader) size += SprmUtils.addSprm(0x3404, newTAP.FTableHeader ? 1 : 0, null, sprmList);
            // unchecked is needed because 0x9407 exceeds short.MaxValue; the cast keeps the bit
            // pattern.
            if (newTAP.DyaRowHeight != oldTAP.DyaRowHeight) size += SprmUtils.addSprm(unchecked((short) 0x9407), newTAP.DyaRowHeight, null, sprmList);
            if (newTAP.FAutoFit != oldTAP.FAutoFit) size += SprmUtils.addSprm(0x3615, newTAP.FAutoFit ? 1 : 0, null, sprmList);
            // A change in either the unit or the width rewrites both, packed by Fts as one unit
            // byte and then a 2-byte width.
            if (newTAP.FtsWidth != oldTAP.FtsWidth || newTAP.WWidth != oldTAP.WWidth)
                size += SprmUtils.addSprm(unchecked((short) 0xF614), 0, Fts(newTAP.FtsWidth, newTAP.WWidth), sprmList);
            if (newTAP.FtsWidthIndent != oldTAP.FtsWidthIndent || newTAP.WWidthIndent != oldTAP.WWidthIndent)
                size += SprmUtils.addSprm(unchecked((short) 0xF661), 0, Fts(newTAP.FtsWidthIndent, newTAP.WWidthIndent), sprmList);
            BorderCode[] borders = { newTAP.getBrcTop(), newTAP.getBrcLeft(), newTAP.getBrcBottom(), newTAP.getBrcRight(), newTAP.getBrcHorizontal(), newTAP.getBrcVertical() };
            bool anyBorder = false;
            foreach (BorderCode brc in borders) anyBorder |= brc != null && !brc.Empty;
            // Written only when at least one of the six borders is non-null and not empty; null
            // borders leave their 4-byte and 8-byte slots zeroed.
            if (anyBorder)
            {
                // sprmTTableBorders80 and sprmTTableBorders: top, left, bottom, right, inside
                // horizontal, inside vertical.
                sbyte[] brc80 = new sbyte[24];
                sbyte[] brc = new sbyte[48];
                for (int i = 0; i < 6; i++)
                {
                    if (borders[i] == null) continue;
                    borders[i].serialize97(brc80, i * 4);
                    borders[i].serialize2K3(brc, i * 8);
                }
                size += SprmUtils.addSprm(unchecked((short) 0xD605), 0, brc80, sprmList);
                size += SprmUtils.addSprm(unchecked((short) 0xD613), 0, brc, sprmList);
            }
            int itcMac = newTAP.ItcMac;
            // sprmTCellPaddingDefault for each side that has a default padding (top 1, left 2,
            // bottom 4, right 8).
            size += Padding(0x01, newTAP.FtsCellPaddingDefaultTop, newTAP.WCellPaddingDefaultTop, sprmList);
            size += Padding(0x02, newTAP.FtsCellPaddingDefaultLeft, newTAP.WCellPaddingDefaultLeft, sprmList);
            size += Padding(0x04, newTAP.FtsCellPaddingDefaultBottom, newTAP.WCellPaddingDefaultBottom, sprmList);
            size += Padding(0x08, newTAP.FtsCellPaddingDefaultRight, newTAP.WCellPaddingDefaultRight, sprmList);
            // Needs a positive cell count and both arrays; itcMac 2 gives 1 + 3*2 + 2*20 = 47
            // bytes, with edges at 1-6 and TCs at 7 and 27.
            if (itcMac > 0 && newTAP.RgdxaCenter != null && newTAP.Rgtc != null)
            {
                // sprmTDefTable: the cell count, the cell edges, then a TC for each cell.
                sbyte[] buf = new sbyte[1 + (itcMac + 1) * 2 + itcMac * TableCellDescriptor.SIZE];
                buf[0] = (sbyte) itcMac;
                // Both loops stop at the shorter of itcMac and the array, so missing edges or TCs
                // stay zero.
                for (int i = 0; i <= itcMac && i < newTAP.RgdxaCenter.Length; i++)
                {
                    LittleEndian.putShort(buf, 1 + i * 2, newTAP.RgdxaCenter[i]);
                }
                for (int i = 0; i < itcMac && i < newTAP.Rgtc.Length; i++)
                {
                    TableCellDescriptor tc = newTAP.Rgtc[i] ?? new TableCellDescriptor();
                    sbyte[] tcBytes = tc.toByteArray();
                    System.Array.Copy(tcBytes, 0, buf, 1 + (itcMac + 1) * 2 + i * TableCellDescriptor.SIZE, tcBytes.Length);
                }
                // Built by hand rather than through addSprm: the opcode, then a 2-byte length of
                // buf.Length + 1, then buf; 47 data bytes give a 51-byte sprm with length 48.
                sbyte[] sprm = new sbyte[4 + buf.Length];
                LittleEndian.putShort(sprm, 0, unchecked((short) 0xD608));
                LittleEndian.putShort(sprm, 2, (short) (buf.Length + 1));
                System.Array.Copy(buf, 0, sprm, 4, buf.Length);
                sprmList.Add(sprm);
                size += sprm.Length;
            }
            return SprmUtils.getGrpprl(sprmList, size);
        }

        private static int Padding(int side, sbyte fts, short width, IList sprmList)
        {
            // A zero width produces no sprm and adds nothing to size.
            if (width == 0) return 0;
            sbyte[] buf = new sbyte[6];
            buf[1] = 63;
            // Byte 2 is the side bit and byte 3 the unit, where 0 becomes 3, the WidthUnits.Twips
            // value; the width goes in bytes 4-5.
            buf[2] = (sbyte) side;
            buf[3] = fts == 0 ? (sbyte) 3 : fts;
            LittleEndian.putShort(buf, 4, width);
            return SprmUtils.addSprm(unchecked((short) 0xD634), 0, buf, sprmList);
        }

        private static sbyte[] Fts(sbyte fts, short width)
        {
            sbyte[] buf = new sbyte[3];
            buf[0] = fts;
            LittleEndian.putShort(buf, 1, width);
            return buf;
        }
    }
}
