/*
 * Builds a character grpprl by comparing two FontModelImpl objects field by field and adding one
 * or two sprms for each listed property that differs, in a fixed order. SprmUtils.addSprm collects
 * each sprm in a list and returns its byte length; the summed length then lets getGrpprl join the
 * list into one array. The low byte of each sprm code is the operation number
 * CharacterSprmUncompressor switches on (for example 0x0835 here and case 0x35 there both set
 * FBold), so uncompressCHP can read the output back. Properties the uncompressor knows but this
 * list does not compare, such as FBiDi or the Rsid fields, are never written.
 */
using System.Collections;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>The character sprms that turn one set of character properties into another.</summary>
    internal static class CharacterSprmCompressor
    {
        /// <summary>
        /// A style's sprms (forStyle) are the ones the two-argument form gives: it always writes
        /// toggles as plain values (0 or 1) rather than relative to the base.
        /// </summary>
        public static sbyte[] compressCharacterProperty(FontModelImpl newCHP, FontModelImpl oldCHP, bool forStyle)
        {
            return compressCharacterProperty(newCHP, oldCHP);
        }

        /// <summary>The sprms for every property in which newCHP differs from oldCHP.</summary>
        public static sbyte[] compressCharacterProperty(FontModelImpl newCHP, FontModelImpl oldCHP)
        {
            // Sprms are gathered here in the order of the checks below; when several sprms set the
            // same field, that order decides which value wins when the grpprl is read back.
            ArrayList sprmList = new ArrayList();
            // Running total of the bytes added. getGrpprl takes it as the size of the joined
            // grpprl.
            int size = 0;
            // Boolean properties are written as a plain 0 or 1, never as a 0x80/0x81 toggle, so
            // reading them back does not depend on the base style.
            if (newCHP.FRMarkDel != oldCHP.FRMarkDel) size += SprmUtils.addSprm(0x0800, newCHP.FRMarkDel ? 1 : 0, null, sprmList);
            if (newCHP.FRMark != oldCHP.FRMark) size += SprmUtils.addSprm(0x0801, newCHP.FRMark ? 1 : 0, null, sprmList);
            if (newCHP.FFldVanish != oldCHP.FFldVanish) size += SprmUtils.addSprm(0x0802, newCHP.FFldVanish ? 1 : 0, null, sprmList);
            // fcPic and fSpec are handled together because reading sprm 0x6A03 back sets FSpec to
            // true as a side effect. When only fSpec changes, 0x0855 is written alone. When fcPic
            // changes, 0x6A03 comes first and 0x0855 follows, so the stored FSpec value overrides
            // that side effect.
            if (newCHP.FSpec != oldCHP.FSpec || newCHP.FcPic != oldCHP.FcPic)
            {
                // A negative FcPic is not written. Only the fSpec sprm goes out in that case.
                if (newCHP.FcPic != oldCHP.FcPic && newCHP.FcPic >= 0) size += SprmUtils.addSprm(0x6A03, newCHP.FcPic, null, sprmList);
                // Written whenever either field differs, even if FSpec itself did not change, so
                // it always follows 0x6A03 and restores FSpec.
                size += SprmUtils.addSprm(0x0855, newCHP.FSpec ? 1 : 0, null, sprmList);
            }
            if (newCHP.IbstRMark != oldCHP.IbstRMark) size += SprmUtils.addSprm(0x4804, newCHP.IbstRMark, null, sprmList);
            // The revision date goes out as the 4 raw bytes of the packed date, read as a
            // little-endian int (see Dttm).
            if (!newCHP.DttmRMark.Equals(oldCHP.DttmRMark)) size += SprmUtils.addSprm(0x6805, Dttm(newCHP.DttmRMark), null, sprmList);
            if (newCHP.FData != oldCHP.FData) size += SprmUtils.addSprm(0x0806, newCHP.FData ? 1 : 0, null, sprmList);
            if (newCHP.FOle2 != oldCHP.FOle2) size += SprmUtils.addSprm(0x080A, newCHP.FOle2 ? 1 : 0, null, sprmList);
            // A change in either the colour or the on/off flag rewrites the one highlight sprm. A
            // run that is not highlighted is written with operand 0, whatever its IcoHighlight
            // holds.
            if (newCHP.IcoHighlight != oldCHP.IcoHighlight || newCHP.FHighlight != oldCHP.FHighlight)
                size += SprmUtils.addSprm(0x2A0C, newCHP.FHighlight ? newCHP.IcoHighlight : 0, null, sprmList);
            // A changed Istd is written unless its new value is 10; a run whose Istd changes to 10
            // gets no 0x4A30 sprm.
            if (newCHP.Istd != oldCHP.Istd && newCHP.Istd != 10) size += SprmUtils.addSprm(0x4A30, newCHP.Istd, null, sprmList);
            if (newCHP.FBold != oldCHP.FBold) size += SprmUtils.addSprm(0x0835, newCHP.FBold ? 1 : 0, null, sprmList);
            if (newCHP.FItalic != oldCHP.FItalic) size += SprmUtils.addSprm(0x0836, newCHP.FItalic ? 1 : 0, null, sprmList);
            if (newCHP.FStrike != oldCHP.FStrike) size += SprmUtils.addSprm(0x0837, newCHP.FStrike ? 1 : 0, null, sprmList);
            if (newCHP.FOutline != oldCHP.FOutline) size += SprmUtils.addSprm(0x0838, newCHP.FOutline ? 1 : 0, null, sprmList);
            if (newCHP.FShadow != oldCHP.FShadow) size += SprmUtils.addSprm(0x0839, newCHP.FShadow ? 1 : 0, null, sprmList);
            if (newCHP.FSmallCaps != oldCHP.FSmallCaps) size += SprmUtils.addSprm(0x083A, newCHP.FSmallCaps ? 1 : 0, null, sprmList);
            if (newCHP.FCaps != oldCHP.FCaps) size += SprmUtils.addSprm(0x083B, newCHP.FCaps ? 1 : 0, null, sprmList);
            if (newCHP.FVanish != oldCHP.FVanish) size += SprmUtils.addSprm(0x083C, newCHP.FVanish ? 1 : 0, null, sprmList);
            if (newCHP.Kul != oldCHP.Kul) size += SprmUtils.addSprm(0x2A3E, newCHP.Kul, null, sprmList);
            // From here on, most numeric properties are passed through as the operand unchanged;
            // the sprm code sets how many of its bytes are stored.
            if (newCHP.DxaSpace != oldCHP.DxaSpace) size += SprmUtils.addSprm(0x8840, newCHP.DxaSpace, null, sprmList);
            if (newCHP.Ico != oldCHP.Ico) size += SprmUtils.addSprm(0x2A42, newCHP.Ico, null, sprmList);
            // Ico24 and CvUl are held as 0xRRGGBB and are byte-swapped to COLORREF order before
            // writing. FromColorRef in the uncompressor reverses the swap.
            if (newCHP.Ico24 != oldCHP.Ico24) size += SprmUtils.addSprm(0x6870, ColorRef(newCHP.Ico24), null, sprmList);
            if (newCHP.Hps != oldCHP.Hps) size += SprmUtils.addSprm(0x4A43, newCHP.Hps, null, sprmList);
            if (newCHP.HpsPos != oldCHP.HpsPos) size += SprmUtils.addSprm(0x4845, newCHP.HpsPos, null, sprmList);
            if (newCHP.Iss != oldCHP.Iss) size += SprmUtils.addSprm(0x2A48, newCHP.Iss, null, sprmList);
            if (newCHP.HpsKern != oldCHP.HpsKern) size += SprmUtils.addSprm(0x484B, newCHP.HpsKern, null, sprmList);
            if (newCHP.Hresi != oldCHP.Hresi) size += SprmUtils.addSprm(0x484E, newCHP.Hresi, null, sprmList);
            if (newCHP.FtcAscii != oldCHP.FtcAscii) size += SprmUtils.addSprm(0x4A4F, newCHP.FtcAscii, null, sprmList);
            if (newCHP.FtcFE != oldCHP.FtcFE) size += SprmUtils.addSprm(0x4A50, newCHP.FtcFE, null, sprmList);
            if (newCHP.FtcOther != oldCHP.FtcOther) size += SprmUtils.addSprm(0x4A51, newCHP.FtcOther, null, sprmList);
            if (newCHP.WCharScale != oldCHP.WCharScale) size += SprmUtils.addSprm(0x4852, newCHP.WCharScale, null, sprmList);
            if (newCHP.FDStrike != oldCHP.FDStrike) size += SprmUtils.addSprm(0x2A53, newCHP.FDStrike ? 1 : 0, null, sprmList);
            if (newCHP.FImprint != oldCHP.FImprint) size += SprmUtils.addSprm(0x0854, newCHP.FImprint ? 1 : 0, null, sprmList);
            if (newCHP.FObj != oldCHP.FObj) size += SprmUtils.addSprm(0x0856, newCHP.FObj ? 1 : 0, null, sprmList);
            if (newCHP.FEmboss != oldCHP.FEmboss) size += SprmUtils.addSprm(0x0858, newCHP.FEmboss ? 1 : 0, null, sprmList);
            if (newCHP.SfxtText != oldCHP.SfxtText) size += SprmUtils.addSprm(0x2859, newCHP.SfxtText, null, sprmList);
            if (newCHP.IbstRMarkDel != oldCHP.IbstRMarkDel) size += SprmUtils.addSprm(0x4863, newCHP.IbstRMarkDel, null, sprmList);
            if (!newCHP.DttmRMarkDel.Equals(oldCHP.DttmRMarkDel)) size += SprmUtils.addSprm(0x6864, Dttm(newCHP.DttmRMarkDel), null, sprmList);
            // A border change writes the Word 97 form first and the Word 2003 form second. On
            // reading, 0x65 converts the 97 form to 2K3 and 0x72 then replaces it with the exact
            // 2K3 value, so the later sprm wins.
            if (!newCHP.Brc.Equals(oldCHP.Brc))
            {
                // The 4 bytes of the Word 97 border are packed into one little-endian int operand.
                size += SprmUtils.addSprm(0x6865, LittleEndian.getInt(newCHP.Brc.toByteArray97()), null, sprmList);
                // The 2K3 border is variable-length: operand 0 is passed and its bytes go in the
                // third argument instead.
                size += SprmUtils.addSprm(unchecked((short) 0xCA72), 0, newCHP.Brc.toByteArray2K3(), sprmList);
            }
            // Shading follows the same pattern as borders: the 16-bit Word 97 form comes first,
            // then the full 2K3 bytes, which override it on reading (0x66, then 0x71).
            if (!SameShading(newCHP.Shd, oldCHP.Shd))
            {
                size += SprmUtils.addSprm(0x4866, LittleEndian.getShort(newCHP.Shd.toByteArray97(), 0), null, sprmList);
                size += SprmUtils.addSprm(unchecked((short) 0xCA71), 0, newCHP.Shd.toByteArray2K3(), sprmList);
            }
            if (newCHP.LidDefault != oldCHP.LidDefault) size += SprmUtils.addSprm(0x4873, newCHP.LidDefault, null, sprmList);
            if (newCHP.LidFE != oldCHP.LidFE) size += SprmUtils.addSprm(0x4874, newCHP.LidFE, null, sprmList);
            if (newCHP.FNoProof != oldCHP.FNoProof) size += SprmUtils.addSprm(0x0875, newCHP.FNoProof ? 1 : 0, null, sprmList);
            if (newCHP.CvUl != oldCHP.CvUl) size += SprmUtils.addSprm(0x6877, ColorRef(newCHP.CvUl), null, sprmList);
            // The result is empty when none of the compared properties differ.
            return SprmUtils.getGrpprl(sprmList, size);
        }

        /// <summary>
        /// Equal when both are null. One null and one set counts as different. Otherwise only
        /// CvFore, CvBack and Ipat are compared.
        /// </summary>
        private static bool SameShading(ShadingDescriptor a, ShadingDescriptor b)
        {
            if (a == null || b == null) return a == b;
            return a.CvFore == b.CvFore && a.CvBack == b.CvBack && a.Ipat == b.Ipat;
        }

        /// <summary>
        /// Packs a date into the int operand of a 4-byte sprm. The uncompressor reads it back as a
        /// POIDateAndTime at the sprm's operand bytes.
        /// </summary>
        private static int Dttm(POIDateAndTime dttm)
        {
            sbyte[] buf = new sbyte[4];
            // serialize writes the date's 4 bytes into buf, and getInt reads them back
            // little-endian so that addSprm writes the same bytes in the same order.
            dttm.serialize(buf, 0);
            return LittleEndian.getInt(buf, 0);
        }

        /// <summary>0xRRGGBB as a COLORREF (red in the low byte).</summary>
        private static int ColorRef(int rgb)
        {
            // Swaps the outer bytes and keeps the middle one. Example: 0x112233 gives 0x11 |
            // 0x2200 | 0x330000 = 0x332211. Any bits above the low 24 are dropped.
            return ((rgb >> 16) & 0xff) | (rgb & 0xff00) | ((rgb & 0xff) << 16);
        }
    }
}
