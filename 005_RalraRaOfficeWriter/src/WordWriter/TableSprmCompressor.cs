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
                size += SprmUtils.addSprm(0x5400, newTAP.Jc, null, sprmList);
                size += SprmUtils.addSprm(0x548A, newTAP.Jc, null, sprmList);
            }
            if (newTAP.FCantSplit != oldTAP.FCantSplit)
            {
                size += SprmUtils.addSprm(0x3403, newTAP.FCantSplit ? 1 : 0, null, sprmList);
                size += SprmUtils.addSprm(0x3644, newTAP.FCantSplit ? 1 : 0, null, sprmList);
            }
            if (newTAP.FTableHeader != oldTAP.FTableHeader) size += SprmUtils.addSprm(0x3404, newTAP.FTableHeader ? 1 : 0, null, sprmList);
            if (newTAP.DyaRowHeight != oldTAP.DyaRowHeight) size += SprmUtils.addSprm(unchecked((short) 0x9407), newTAP.DyaRowHeight, null, sprmList);
            if (newTAP.FAutoFit != oldTAP.FAutoFit) size += SprmUtils.addSprm(0x3615, newTAP.FAutoFit ? 1 : 0, null, sprmList);
            if (newTAP.FtsWidth != oldTAP.FtsWidth || newTAP.WWidth != oldTAP.WWidth)
                size += SprmUtils.addSprm(unchecked((short) 0xF614), 0, Fts(newTAP.FtsWidth, newTAP.WWidth), sprmList);
            if (newTAP.FtsWidthIndent != oldTAP.FtsWidthIndent || newTAP.WWidthIndent != oldTAP.WWidthIndent)
                size += SprmUtils.addSprm(unchecked((short) 0xF661), 0, Fts(newTAP.FtsWidthIndent, newTAP.WWidthIndent), sprmList);
            int itcMac = newTAP.ItcMac;
            if (itcMac > 0 && newTAP.RgdxaCenter != null && newTAP.Rgtc != null)
            {
                // sprmTDefTable: the cell count, the cell edges, then a TC for each cell.
                sbyte[] buf = new sbyte[1 + (itcMac + 1) * 2 + itcMac * TableCellDescriptor.SIZE];
                buf[0] = (sbyte) itcMac;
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
                sbyte[] sprm = new sbyte[4 + buf.Length];
                LittleEndian.putShort(sprm, 0, unchecked((short) 0xD608));
                LittleEndian.putShort(sprm, 2, (short) (buf.Length + 1));
                System.Array.Copy(buf, 0, sprm, 4, buf.Length);
                sprmList.Add(sprm);
                size += sprm.Length;
            }
            return SprmUtils.getGrpprl(sprmList, size);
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
