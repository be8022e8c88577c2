/*
 * Builds a grpprl of paragraph sprms that turns oldPAP into newPAP, writing a sprm only for a
 * property whose value differs between the two. compressParagraphProperty checks the properties in
 * a fixed order and appends each sprm to one list through SprmUtils.addSprm. It adds the byte
 * count each call returns to a running size, and SprmUtils.getGrpprl then joins the list into one
 * array of that size. Border handles the six border pairs with the same add-and-count steps.
 * Several properties go out twice, as two sprms with the same value.
 */
using System.Collections;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The paragraph sprms that turn one set of paragraph properties into another.</summary>
    internal static class ParagraphSprmCompressor
    {
        public static sbyte[] compressParagraphProperty(ParagraphFormattingModelImpl newPAP, ParagraphFormattingModelImpl oldPAP)
        {
            // The list and size must move together: each addSprm call appends to sprmList and
            // returns the bytes it added, so size has to be the sum of every return for getGrpprl
            // to size its array. If the two property sets agree on everything, nothing is added
            // and size stays 0.
            ArrayList sprmList = new ArrayList();
            int size = 0;
            if (newPAP.Jc != oldPAP.Jc)
            {
                // Jc here, and DxaRight, DxaLeft and DxaLeft1 below, each go out as a pair of
                // sprms carrying the same value. unCompressPAPOperation has two cases that set
                // each of these properties.
                size += SprmUtils.addSprm(0x2403, newPAP.Jc, null, sprmList);
                size += SprmUtils.addSprm(0x2461, newPAP.Jc, null, sprmList);
            }
            if (newPAP.FSideBySide != oldPAP.FSideBySide) size += SprmUtils.addSprm(0x2404, newPAP.FSideBySide, null, sprmList);
            if (newPAP.FKeep != oldPAP.FKeep) size += SprmUtils.addSprm(0x2405, newPAP.FKeep, null, sprmList);
            if (newPAP.FKeepFollow != oldPAP.FKeepFollow) size += SprmUtils.addSprm(0x2406, newPAP.FKeepFollow, null, sprmList);
            if (newPAP.FPageBreakBefore != oldPAP.FPageBreakBefore) size += SprmUtils.addSprm(0x2407, newPAP.FPageBreakBefore, null, sprmList);
            if (newPAP.Brcl != oldPAP.Brcl) size += SprmUtils.addSprm(0x2408, newPAP.Brcl, null, sprmList);
            if (newPAP.Brcp != oldPAP.Brcp) size += SprmUtils.addSprm(0x2409, newPAP.Brcp, null, sprmList);
            if (newPAP.Ilvl != oldPAP.Ilvl) size += SprmUtils.addSprm(0x260A, newPAP.Ilvl, null, sprmList);
            if (newPAP.Ilfo != oldPAP.Ilfo) size += SprmUtils.addSprm(0x460B, newPAP.Ilfo, null, sprmList);
            if (newPAP.FNoLnn != oldPAP.FNoLnn) size += SprmUtils.addSprm(0x240C, newPAP.FNoLnn, null, sprmList);
            if (newPAP.DxaRight != oldPAP.DxaRight)
            {
                // A constant above 0x7FFF needs unchecked to be cast to short; the cast keeps the
                // 16 bits and gives a negative number, e.g. 0x840E (33806) becomes -31730.
                size += SprmUtils.addSprm(unchecked((short) 0x840E), newPAP.DxaRight, null, sprmList);
                size += SprmUtils.addSprm(unchecked((short) 0x845D), newPAP.DxaRight, null, sprmList);
            }
            if (newPAP.DxaLeft != oldPAP.DxaLeft)
            {
                size += SprmUtils.addSprm(unchecked((short) 0x840F), newPAP.DxaLeft, null, sprmList);
                size += SprmUtils.addSprm(unchecked((short) 0x845E), newPAP.DxaLeft, null, sprmList);
            }
            if (newPAP.DxaLeft1 != oldPAP.DxaLeft1)
            {
                size += SprmUtils.addSprm(unchecked((short) 0x8411), newPAP.DxaLeft1, null, sprmList);
                size += SprmUtils.addSprm(unchecked((short) 0x8460), newPAP.DxaLeft1, null, sprmList);
            }
            // Line spacing is compared and written as its toInt() form, so two descriptors with
            // the same int count as equal.
            if (newPAP.Lspd.toInt() != oldPAP.Lspd.toInt()) size += SprmUtils.addSprm(0x6412, newPAP.Lspd.toInt(), null, sprmList);
            if (newPAP.DyaBefore != oldPAP.DyaBefore) size += SprmUtils.addSprm(unchecked((short) 0xA413), newPAP.DyaBefore, null, sprmList);
            if (newPAP.DyaAfter != oldPAP.DyaAfter) size += SprmUtils.addSprm(unchecked((short) 0xA414), newPAP.DyaAfter, null, sprmList);
            if (newPAP.FInTable != oldPAP.FInTable) size += SprmUtils.addSprm(0x2416, newPAP.FInTable, null, sprmList);
            if (newPAP.FTtp != oldPAP.FTtp) size += SprmUtils.addSprm(0x2417, newPAP.FTtp, null, sprmList);
            if (newPAP.DxaAbs != oldPAP.DxaAbs) size += SprmUtils.addSprm(unchecked((short) 0x8418), newPAP.DxaAbs, null, sprmList);
            if (newPAP.DyaAbs != oldPAP.DyaAbs) size += SprmUtils.addSprm(unchecked((short) 0x8419), newPAP.DyaAbs, null, sprmList);
            if (newPAP.DxaWidth != oldPAP.DxaWidth) size += SprmUtils.addSprm(unchecked((short) 0x841A), newPAP.DxaWidth, null, sprmList);
            // One sprm carries both positioning codes, PcHorz shifted into bits 6–7 and PcVert
            // into bits 4–5. For example, PcHorz 2 and PcVert 1 give 128 | 16 = 144. The whole
            // byte is written when either code changes, so the unchanged one is repeated.
            if (newPAP.PcHorz != oldPAP.PcHorz || newPAP.PcVert != oldPAP.PcVert)
                size += SprmUtils.addSprm(0x261B, (newPAP.PcHorz << 6) | (newPAP.PcVert << 4), null, sprmList);
            // Each border passes its 97-form opcode and its 2K3-form opcode to Border, whose
            // return is added to size like any other sprm.
            size += Border(newPAP.BrcTop, oldPAP.BrcTop, 0x6424, unchecked((short) 0xC64E), sprmList);
            size += Border(newPAP.BrcLeft, oldPAP.BrcLeft, 0x6425, unchecked((short) 0xC64F), sprmList);
            size += Border(newPAP.BrcBottom, oldPAP.BrcBottom, 0x6426, unchecked((short) 0xC650), sprmList);
            size += Border(newPAP.BrcRight, oldPAP.BrcRight, 0x6427, unchecked((short) 0xC651), sprmList);
            size += Border(newPAP.BrcBetween, oldPAP.BrcBetween, 0x6428, unchecked((short) 0xC652), sprmList);
            size += Border(newPAP.BrcBar, oldPAP.BrcBar, 0x6629, unchecked((short) 0xC653), sprmList);
            if (newPAP.FNoAutoHyph != oldPAP.FNoAutoHyph) size += SprmUtils.addSprm(0x242A, newPAP.FNoAutoHyph, null, sprmList);
            if (newPAP.WHeightAbs != oldPAP.WHeightAbs) size += SprmUtils.addSprm(0x442B, newPAP.WHeightAbs, null, sprmList);
            if (newPAP.Dcs.toShort() != oldPAP.Dcs.toShort()) size += SprmUtils.addSprm(0x442C, newPAP.Dcs.toShort(), null, sprmList);
            // Shading is only compared when both sides have a descriptor, so if either Shd is null
            // no shading sprm is written. The 97 form's first two bytes, read as a little-endian
            // short, become the numeric operand. The 2K3 form is passed whole as the byte operand,
            // with 0 as the numeric one.
            if (newPAP.Shd != null && oldPAP.Shd != null && (newPAP.Shd.CvFore != oldPAP.Shd.CvFore || newPAP.Shd.CvBack != oldPAP.Shd.CvBack || newPAP.Shd.Ipat != oldPAP.Shd.Ipat))
            {
                size += SprmUtils.addSprm(0x442D, LittleEndian.getShort(newPAP.Shd.toByteArray97(), 0), null, sprmList);
                size += SprmUtils.addSprm(unchecked((short) 0xC64D), 0, newPAP.Shd.toByteArray2K3(), sprmList);
            }
            if (newPAP.DyaFromText != oldPAP.DyaFromText) size += SprmUtils.addSprm(unchecked((short) 0x842E), newPAP.DyaFromText, null, sprmList);
            if (newPAP.DxaFromText != oldPAP.DxaFromText) size += SprmUtils.addSprm(unchecked((short) 0x842F), newPAP.DxaFromText, null, sprmList);
            if (newPAP.FLocked != oldPAP.FLocked) size += SprmUtils.addSprm(0x2430, newPAP.FLocked, null, sprmList);
            if (newPAP.FWidowControl != oldPAP.FWidowControl) size += SprmUtils.addSprm(0x2431, newPAP.FWidowControl, null, sprmList);
            if (newPAP.FKinsoku != oldPAP.FKinsoku) size += SprmUtils.addSprm(0x2433, newPAP.FKinsoku, null, sprmList);
            if (newPAP.FWordWrap != oldPAP.FWordWrap) size += SprmUtils.addSprm(0x2434, newPAP.FWordWrap, null, sprmList);
            if (newPAP.FOverflowPunct != oldPAP.FOverflowPunct) size += SprmUtils.addSprm(0x2435, newPAP.FOverflowPunct, null, sprmList);
            if (newPAP.FTopLinePunct != oldPAP.FTopLinePunct) size += SprmUtils.addSprm(0x2436, newPAP.FTopLinePunct, null, sprmList);
            if (newPAP.FAutoSpaceDE != oldPAP.FAutoSpaceDE) size += SprmUtils.addSprm(0x2437, newPAP.FAutoSpaceDE, null, sprmList);
            if (newPAP.FAutoSpaceDN != oldPAP.FAutoSpaceDN) size += SprmUtils.addSprm(0x2438, newPAP.FAutoSpaceDN, null, sprmList);
            if (newPAP.WAlignFont != oldPAP.WAlignFont) size += SprmUtils.addSprm(0x4439, newPAP.WAlignFont, null, sprmList);
            if (newPAP.Lvl != oldPAP.Lvl) size += SprmUtils.addSprm(0x2640, newPAP.Lvl, null, sprmList);
            if (newPAP.FBidi != oldPAP.FBidi) size += SprmUtils.addSprm(0x2441, newPAP.FBidi, null, sprmList);
            if (newPAP.FAdjustRight != oldPAP.FAdjustRight) size += SprmUtils.addSprm(0x2448, newPAP.FAdjustRight, null, sprmList);
            if (newPAP.Itap != oldPAP.Itap) size += SprmUtils.addSprm(0x6649, newPAP.Itap, null, sprmList);
            if (newPAP.FInnerTableCell != oldPAP.FInnerTableCell) size += SprmUtils.addSprm(0x244B, newPAP.FInnerTableCell, null, sprmList);
            if (newPAP.FTtpEmbedded != oldPAP.FTtpEmbedded) size += SprmUtils.addSprm(0x244C, newPAP.FTtpEmbedded, null, sprmList);
            if (newPAP.FDyaBeforeAuto != oldPAP.FDyaBeforeAuto) size += SprmUtils.addSprm(0x245B, newPAP.FDyaBeforeAuto, null, sprmList);
            if (newPAP.FDyaAfterAuto != oldPAP.FDyaAfterAuto) size += SprmUtils.addSprm(0x245C, newPAP.FDyaAfterAuto, null, sprmList);
            if (newPAP.FNoAllowOverlap != oldPAP.FNoAllowOverlap) size += SprmUtils.addSprm(0x2462, newPAP.FNoAllowOverlap, null, sprmList);
            if (newPAP.FContextualSpacing != oldPAP.FContextualSpacing) size += SprmUtils.addSprm(0x246D, newPAP.FContextualSpacing, null, sprmList);
            // The grpprl holds the sprms in the order they were added, which is the order of the
            // checks above.
            return SprmUtils.getGrpprl(sprmList, size);
        }

        /// <summary>
        /// Writes the two sprms for one border and returns their combined byte count, or 0 when
        /// newBrc is null or Equals reports it equal to oldBrc. sprm97 carries the first four bytes
        /// of the 97 form read as a little-endian int. sprm carries the 2K3 byte array as its byte
        /// operand.
        /// </summary>
        private static int Border(BorderCode newBrc, BorderCode oldBrc, int sprm97, int sprm, IList sprmList)
        {
            if (newBrc == null || newBrc.Equals(oldBrc)) return 0;
            int size = SprmUtils.addSprm(sprm97, LittleEndian.getInt(newBrc.toByteArray97()), null, sprmList);
            size += SprmUtils.addSprm(sprm, 0, newBrc.toByteArray2K3(), sprmList);
            return size;
        }
    }
}
