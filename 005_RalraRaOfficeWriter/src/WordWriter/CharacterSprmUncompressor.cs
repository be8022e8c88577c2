/*
 * Turns a grpprl back into character properties. uncompressCHP clones the parent, walks the sprms
 * with SprmIterator and passes each character-type sprm to unCompressCHPOperation, which switches
 * on the operation number and sets one or a few fields on the copy. Sprms apply in grpprl order,
 * so a later sprm for the same field overrides an earlier one. The parent is only read: it is the
 * reference that toggle operands (getCHPFlag) and sprmCPlain fall back to. FromColorRef undoes the
 * byte swap CharacterSprmCompressor.ColorRef applies to colours.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Applies character sprms (sgc 2) to a copy of a run's or style's character properties.</summary>
    internal sealed class CharacterSprmUncompressor : SprmUncompressor
    {
        /// <summary>
        /// ss may be null; sprmCIstd is then not resolved against a style. offset is where the
        /// sprms start in grpprl.
        /// </summary>
        public static FontModelImpl uncompressCHP(StyleSheet ss, FontModelImpl parent, sbyte[] grpprl, int offset)
        {
            // All changes go to the clone. parent keeps being passed as oldCHP below.
            FontModelImpl newCHP = (FontModelImpl) parent.Clone();
            // Cleared on every call and set again only by sprm 0x4f, so it tells whether this
            // grpprl itself named an ASCII font.
            newCHP.FontNameDefined = false;
            SprmIterator it = new SprmIterator(grpprl, offset);
            while (it.hasNext())
            {
                SprmOperation sprm = it.next();
                // Paragraph, table and other sprm types in the same grpprl are skipped.
                if (sprm.Type != SprmOperation.CHP_TYPE) continue;
                // Without a stylesheet, 0x30 falls through to unCompressCHPOperation, which has no
                // case for it, so the sprm is ignored.
                if (sprm.Operation == 0x30 && ss != null)
                {
                    // sprmCIstd: the run takes another character style as its base.
                    FontModelImpl style = ss.getCharacterStyle(sprm.Operand);
                    // The style's properties replace everything the earlier sprms set, and later
                    // sprms build on them. Toggles keep resolving against parent, not against this
                    // style.
                    FontModelImpl based = (FontModelImpl) style.Clone();
                    based.Istd = sprm.Operand;
                    newCHP = based;
                    continue;
                }
                // parent, not newCHP, is the reference here, so 0x80/0x81 toggles and sprmCPlain
                // use the properties this call started from.
                unCompressCHPOperation(parent, newCHP, sprm);
            }
            return newCHP;
        }

        /// <summary>
        /// A toggle operand: 0 off, 1 on, 0x80 the style's value, 0x81 the opposite of the
        /// style's value.
        /// </summary>
        private static bool getCHPFlag(int operand, bool styleValue)
        {
            // Only the low byte is tested. Example: with the style's bold on, operand 0x81 gives
            // off and 0x80 gives on.
            switch (operand & 0xff)
            {
                case 0: return false;
                case 1: return true;
                case 0x80: return styleValue;
                case 0x81: return !styleValue;
                // Any other operand value turns the property off.
                default: return false;
            }
        }

        /// <summary>
        /// Sets fields on newCHP only. Operation numbers without a case are ignored, so unknown
        /// sprms leave the properties unchanged.
        /// </summary>
        internal static void unCompressCHPOperation(FontModelImpl oldCHP, FontModelImpl newCHP, SprmOperation sprm)
        {
            int operand = sprm.Operand;
            switch (sprm.Operation)
            {
                case 0x00: newCHP.FRMarkDel = getFlag(operand); break;
                case 0x01: newCHP.FRMark = getFlag(operand); break;
                case 0x02: newCHP.FFldVanish = getFlag(operand); break;
                // The picture sprm also marks the run as special. The compressor writes fSpec
                // after this sprm to undo that when needed.
                case 0x03:
                    newCHP.FcPic = operand;
                    newCHP.FSpec = true;
                    break;
                case 0x04: newCHP.IbstRMark = (short) operand; break;
                // Multi-byte values are read from the operand bytes in the grpprl rather than from
                // the int operand.
                case 0x05: newCHP.DttmRMark = new POIDateAndTime(sprm.Grpprl, sprm.GrpprlOffset); break;
                case 0x06: newCHP.FData = getFlag(operand); break;
                // Reads two 16-bit values from the operand: the symbol's font index, then the
                // character code 2 bytes later, and marks the run special.
                case 0x09:
                    newCHP.FSpec = true;
                    newCHP.FtcSym = LittleEndian.getShort(sprm.Grpprl, sprm.GrpprlOffset);
                    newCHP.XchSym = LittleEndian.getShort(sprm.Grpprl, sprm.GrpprlOffset + 2);
                    break;
                case 0x0a: newCHP.FOle2 = getFlag(operand); break;
                // The highlight colour and the flag both come from the one operand.
                case 0x0c:
                    newCHP.IcoHighlight = (sbyte) operand;
                    newCHP.FHighlight = getFlag(operand);
                    break;
                case 0x11: newCHP.FWebHidden = getFlag(operand); break;
                case 0x15: newCHP.RsidProp = operand; break;
                case 0x16: newCHP.RsidText = operand; break;
                case 0x17: newCHP.RsidRMDel = operand; break;
                case 0x18: newCHP.FSpecVanish = getFlag(operand); break;
                case 0x33:
                    {
                        // sprmCPlain: back to the style's properties, keeping fSpec.
                        bool spec = newCHP.FSpec;
                        // Only bold, italic, size, underline and colour are reset to oldCHP. All
                        // other fields keep what earlier sprms set.
                        newCHP.FBold = oldCHP.FBold;
                        newCHP.FItalic = oldCHP.FItalic;
                        newCHP.Hps = oldCHP.Hps;
                        newCHP.Kul = oldCHP.Kul;
                        newCHP.Ico = oldCHP.Ico;
                        newCHP.FSpec = spec;
                        break;
                    }
                case 0x34: newCHP.Kcd = operand; break;
                // Toggle properties resolve 0x80 and 0x81 against the reference properties through
                // getCHPFlag. The entries above using getFlag do not take that route.
                case 0x35: newCHP.FBold = getCHPFlag(operand, oldCHP.FBold); break;
                case 0x36: newCHP.FItalic = getCHPFlag(operand, oldCHP.FItalic); break;
                case 0x37: newCHP.FStrike = getCHPFlag(operand, oldCHP.FStrike); break;
                case 0x38: newCHP.FOutline = getCHPFlag(operand, oldCHP.FOutline); break;
                case 0x39: newCHP.FShadow = getCHPFlag(operand, oldCHP.FShadow); break;
                case 0x3a: newCHP.FSmallCaps = getCHPFlag(operand, oldCHP.FSmallCaps); break;
                case 0x3b: newCHP.FCaps = getCHPFlag(operand, oldCHP.FCaps); break;
                case 0x3c: newCHP.FVanish = getCHPFlag(operand, oldCHP.FVanish); break;
                case 0x3e: newCHP.Kul = (sbyte) operand; break;
                case 0x40: newCHP.DxaSpace = operand; break;
                case 0x42: newCHP.Ico = (sbyte) operand; break;
                case 0x43: newCHP.Hps = operand; break;
                case 0x45: newCHP.HpsPos = (short) operand; break;
                case 0x48: newCHP.Iss = (sbyte) operand; break;
                case 0x4b: newCHP.HpsKern = operand; break;
                case 0x4e: newCHP.Hresi = (short) operand; break;
                // Only the ASCII font marks the font name as defined; 0x50 and 0x51 leave the flag
                // as it is.
                case 0x4f:
                    newCHP.FtcAscii = operand;
                    newCHP.FontNameDefined = true;
                    break;
                case 0x50: newCHP.FtcFE = operand; break;
                case 0x51: newCHP.FtcOther = operand; break;
                case 0x52: newCHP.WCharScale = operand; break;
                case 0x53: newCHP.FDStrike = getCHPFlag(operand, oldCHP.FDStrike); break;
                case 0x54: newCHP.FImprint = getCHPFlag(operand, oldCHP.FImprint); break;
                case 0x55: newCHP.FSpec = getCHPFlag(operand, oldCHP.FSpec); break;
                case 0x56: newCHP.FObj = getCHPFlag(operand, oldCHP.FObj); break;
                case 0x58: newCHP.FEmboss = getCHPFlag(operand, oldCHP.FEmboss); break;
                case 0x59: newCHP.SfxtText = (sbyte) operand; break;
                case 0x5a: newCHP.FBiDi = getFlag(operand); break;
                case 0x5c: newCHP.FBoldBi = getFlag(operand); break;
                case 0x5d: newCHP.FItalicBi = getFlag(operand); break;
                case 0x5e: newCHP.FtcBi = operand; break;
                case 0x5f: newCHP.LidBi = operand; break;
                case 0x61: newCHP.HpsBi = (short) operand; break;
                case 0x63: newCHP.IbstRMarkDel = (short) operand; break;
                case 0x64: newCHP.DttmRMarkDel = new POIDateAndTime(sprm.Grpprl, sprm.GrpprlOffset); break;
                // A Word 97 border is converted to the 2K3 form, so Brc always holds 2K3 data
                // after this case or 0x72.
                case 0x65: newCHP.Brc = new BorderCode97(sprm.Grpprl, sprm.GrpprlOffset).convertTo2K3(); break;
                case 0x66: newCHP.Shd = new ShadingDescriptor97(sprm.Grpprl, sprm.GrpprlOffset); break;
                case 0x68: newCHP.FUsePgsuSettings = getFlag(operand); break;
                // 0x6d and 0x73 both set LidDefault, and 0x6e and 0x74 both set LidFE; whichever
                // comes later in the grpprl wins.
                case 0x6d: newCHP.LidDefault = (short) operand; break;
                case 0x6e: newCHP.LidFE = (short) operand; break;
                case 0x6f: newCHP.IdctHint = (sbyte) operand; break;
                // Colours arrive as COLORREF and are stored as 0xRRGGBB.
                case 0x70: newCHP.Ico24 = FromColorRef(operand); break;
                case 0x71: newCHP.Shd = new ShadingDescriptor2K3(sprm.Grpprl, sprm.GrpprlOffset); break;
                case 0x72: newCHP.Brc = new BorderCode2K3(sprm.Grpprl, sprm.GrpprlOffset); break;
                case 0x73: newCHP.LidDefault = (short) operand; break;
                case 0x74: newCHP.LidFE = (short) operand; break;
                case 0x75: newCHP.FNoProof = getFlag(operand); break;
                case 0x77: newCHP.CvUl = FromColorRef(operand); break;
                case 0x82: newCHP.FComplexScripts = getFlag(operand); break;
            }
        }

        /// <summary>A COLORREF (red in the low byte) as 0xRRGGBB; "automatic" gives 0.</summary>
        private static int FromColorRef(int cv)
        {
            // Any bit set in the top byte is read as automatic colour and gives 0.
            if ((cv & unchecked((int) 0xFF000000)) != 0) return 0;
            // Example: 0x00332211 gives 0x110000 | 0x2200 | 0x33 = 0x112233.
            return ((cv & 0xff) << 16) | (cv & 0xff00) | ((cv >> 16) & 0xff);
        }
    }
}
