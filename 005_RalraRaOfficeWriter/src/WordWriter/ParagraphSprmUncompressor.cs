/*
 * Rebuilds paragraph properties by applying a grpprl on top of a parent's. uncompressPAP clones
 * the parent and walks the sprms with SprmIterator from the given offset. It hands each sprm of
 * paragraph type to unCompressPAPOperation, which switches on the operation and sets one property.
 * That value comes from the numeric operand, or, for line spacing, borders and shading, from the
 * bytes at the sprm's place in the grpprl. Sprms apply in grpprl order, so when two set the same
 * property the later one wins; operations with no case are ignored.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Applies paragraph sprms (sgc 1) and table sprms to a copy of paragraph properties.</summary>
    internal sealed class ParagraphSprmUncompressor : SprmUncompressor
    {
        public static ParagraphFormattingModelImpl uncompressPAP(ParagraphFormattingModelImpl parent, sbyte[] grpprl, int offset)
        {
            // All changes go to the object Clone returns, and that object is the result; parent is
            // not assigned to here.
            ParagraphFormattingModelImpl newPAP = (ParagraphFormattingModelImpl) parent.Clone();
            SprmIterator it = new SprmIterator(grpprl, offset);
            while (it.hasNext())
            {
                SprmOperation sprm = it.next();
                // Sprms of any other type are skipped, so character or table sprms in the same
                // grpprl leave the result as it is.
                if (sprm.Type == SprmOperation.PAP_TYPE)
                {
                    unCompressPAPOperation(newPAP, sprm);
                }
            }
            return newPAP;
        }

        /// <summary>
        /// Narrows an operand to sbyte by keeping its low 8 bits: 1 stays 1, 200 becomes -56, 0x1FF
        /// becomes -1.
        /// </summary>
        private static sbyte B(int operand)
        {
            return (sbyte) operand;
        }

        internal static void unCompressPAPOperation(ParagraphFormattingModelImpl newPAP, SprmOperation sprm)
        {
            // Numeric sprms use operand, while sprms whose value is a structure are read from g
            // starting at o.
            int operand = sprm.Operand;
            sbyte[] g = sprm.Grpprl;
            int o = sprm.GrpprlOffset;
            switch (sprm.Operation)
            {
                case 0x00: newPAP.Istd = operand; break;
                case 0x03: newPAP.Jc = B(operand); break;
                case 0x04: newPAP.FSideBySide = B(operand); break;
                case 0x05: newPAP.FKeep = B(operand); break;
                case 0x06: newPAP.FKeepFollow = B(operand); break;
                case 0x07: newPAP.FPageBreakBefore = B(operand); break;
                case 0x08: newPAP.Brcl = B(operand); break;
                case 0x09: newPAP.Brcp = B(operand); break;
                case 0x0a: newPAP.Ilvl = B(operand); break;
                case 0x0b: newPAP.Ilfo = (short) operand; break;
                case 0x0c: newPAP.FNoLnn = B(operand); break;
                case 0x0e: newPAP.DxaRight = operand; break;
                case 0x0f: newPAP.DxaLeft = operand; break;
                // Adds the operand to the current left indent rather than replacing it, with a
                // floor of 0. DxaLeft 100 with operand 50 gives 150, and with operand -300 gives
                // 0. Case 0x5f does the same.
                case 0x10: newPAP.DxaLeft = Math.Max(0, newPAP.DxaLeft + operand); break;
                case 0x11: newPAP.DxaLeft1 = operand; break;
                case 0x12: newPAP.Lspd = new LineSpacingDescriptor(g, o); break;
                case 0x13: newPAP.DyaBefore = operand; break;
                case 0x14: newPAP.DyaAfter = operand; break;
                case 0x16: newPAP.FInTable = B(operand); break;
                case 0x17: newPAP.FTtp = B(operand); break;
                case 0x18: newPAP.DxaAbs = operand; break;
                case 0x19: newPAP.DyaAbs = operand; break;
                case 0x1a: newPAP.DxaWidth = operand; break;
                case 0x1b:
                    {
                        // Unpacks the byte the compressor packs. 144 (0x90) gives pcVert (0x90 &
                        // 0x30) >> 4 = 1 and pcHorz (0x90 & 0xc0) >> 6 = 2. A field equal to 3
                        // leaves that property as it was.
                        int pcVert = (operand & 0x30) >> 4;
                        int pcHorz = (operand & 0xc0) >> 6;
                        if (pcVert != 3) newPAP.PcVert = (sbyte) pcVert;
                        if (pcHorz != 3) newPAP.PcHorz = (sbyte) pcHorz;
                        break;
                    }
                case 0x23: newPAP.Wr = B(operand); break;
                // Cases 0x24–0x29 read a 97-form border and store the result of convertTo2K3;
                // cases 0x4e–0x53 build a BorderCode2K3 from the bytes directly.
                case 0x24: newPAP.BrcTop = new BorderCode97(g, o).convertTo2K3(); break;
                case 0x25: newPAP.BrcLeft = new BorderCode97(g, o).convertTo2K3(); break;
                case 0x26: newPAP.BrcBottom = new BorderCode97(g, o).convertTo2K3(); break;
                case 0x27: newPAP.BrcRight = new BorderCode97(g, o).convertTo2K3(); break;
                case 0x28: newPAP.BrcBetween = new BorderCode97(g, o).convertTo2K3(); break;
                case 0x29: newPAP.BrcBar = new BorderCode97(g, o).convertTo2K3(); break;
                case 0x2a: newPAP.FNoAutoHyph = B(operand); break;
                case 0x2b: newPAP.WHeightAbs = operand; break;
                case 0x2c: newPAP.Dcs = new DropCapSpecifier((short) operand); break;
                // Shading can arrive here as ShadingDescriptor97 or under 0x4d as
                // ShadingDescriptor2K3, and the later of the two replaces the earlier.
                case 0x2d: newPAP.Shd = new ShadingDescriptor97(g, o); break;
                case 0x2e: newPAP.DyaFromText = operand; break;
                case 0x2f: newPAP.DxaFromText = operand; break;
                case 0x30: newPAP.FLocked = B(operand); break;
                case 0x31: newPAP.FWidowControl = B(operand); break;
                case 0x33: newPAP.FKinsoku = B(operand); break;
                case 0x34: newPAP.FWordWrap = B(operand); break;
                case 0x35: newPAP.FOverflowPunct = B(operand); break;
                case 0x36: newPAP.FTopLinePunct = B(operand); break;
                case 0x37: newPAP.FAutoSpaceDE = B(operand); break;
                case 0x38: newPAP.FAutoSpaceDN = B(operand); break;
                case 0x39: newPAP.WAlignFont = operand; break;
                case 0x3a: newPAP.FontAlign = (short) operand; break;
                case 0x40: newPAP.Lvl = B(operand); break;
                case 0x41: newPAP.FBidi = B(operand); break;
                case 0x43: newPAP.FNumRMIns = B(operand); break;
                case 0x47: newPAP.FUsePgsuSettings = B(operand); break;
                case 0x48: newPAP.FAdjustRight = B(operand); break;
                case 0x49: newPAP.Itap = B(operand); break;
                // Adds the operand to the current Itap. The sum is cast to sbyte, so it keeps only
                // the low 8 bits: Itap 127 plus 1 gives -128.
                case 0x4a: newPAP.Itap = (sbyte) (newPAP.Itap + operand); break;
                case 0x4b: newPAP.FInnerTableCell = B(operand); break;
                case 0x4c: newPAP.FTtpEmbedded = B(operand); break;
                case 0x4d: newPAP.Shd = new ShadingDescriptor2K3(g, o); break;
                case 0x4e: newPAP.BrcTop = new BorderCode2K3(g, o); break;
                case 0x4f: newPAP.BrcLeft = new BorderCode2K3(g, o); break;
                case 0x50: newPAP.BrcBottom = new BorderCode2K3(g, o); break;
                case 0x51: newPAP.BrcRight = new BorderCode2K3(g, o); break;
                case 0x52: newPAP.BrcBetween = new BorderCode2K3(g, o); break;
                case 0x53: newPAP.BrcBar = new BorderCode2K3(g, o); break;
                case 0x55: newPAP.DxcRight = (short) operand; break;
                case 0x56: newPAP.DxcLeft = (short) operand; break;
                case 0x57: newPAP.DxcLeft1 = (short) operand; break;
                case 0x58: newPAP.DylBefore = (short) operand; break;
                case 0x59: newPAP.DylAfter = (short) operand; break;
                case 0x5b: newPAP.FDyaBeforeAuto = B(operand); break;
                case 0x5c: newPAP.FDyaAfterAuto = B(operand); break;
                // Cases 0x5d, 0x5e, 0x5f, 0x60 and 0x61 set the same fields as 0x0e, 0x0f, 0x10,
                // 0x11 and 0x03. That way both sprms of each pair that ParagraphSprmCompressor
                // writes are read back.
                case 0x5d: newPAP.DxaRight = operand; break;
                case 0x5e: newPAP.DxaLeft = operand; break;
                case 0x5f: newPAP.DxaLeft = Math.Max(0, newPAP.DxaLeft + operand); break;
                case 0x60: newPAP.DxaLeft1 = operand; break;
                case 0x61: newPAP.Jc = B(operand); break;
                case 0x62: newPAP.FNoAllowOverlap = B(operand); break;
                case 0x65: newPAP.Ipgp = operand; break;
                case 0x67: newPAP.Rsid = operand; break;
                case 0x6d: newPAP.FContextualSpacing = B(operand); break;
            }
        }
    }
}
