/*
 * Reads the style sheet from the table stream into a copy of its header and an array of style
 * descriptions. It then works out each style's paragraph, character and table properties by
 * applying the style's own sprms on top of its base style's result. That result is stored on each
 * StyleDescription, so a base is resolved before the styles built on it. Lookups and
 * setStyleDescription resolve missing properties on demand, and writeTo writes the header and the
 * styles back in index order.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The style sheet (STSH) of the table stream: the header (STSHI) and the styles by index.
    /// Each style's resulting paragraph, character and table properties are its base style's
    /// with its own exceptions applied.
    /// </summary>
    internal sealed class StyleSheet
    {
        /// <summary>
        /// A base style index equal to this value means the style has no base.
        /// </summary>
        private const int NIL_STYLE = 4095;
        private readonly FontTable _fontTable;
        private readonly WordStringTable _authors;
        /// <summary>
        /// Header bytes as read, kept so writeTo can write them back; bytes 0-1 hold the style
        /// count and bytes 2-3 the base length passed to each StyleDescription.
        /// </summary>
        private readonly sbyte[] _stshi;
        private StyleDescription[] _styles;

        public StyleSheet(FontTable fontTable, WordStringTable authors, sbyte[] tableStream, int offset)
        {
            _fontTable = fontTable;
            _authors = authors;
            // The header is a 2-byte length followed by that many bytes; with offset 100 and
            // cbStshi 18, the header sits at 102-119 and the first style length at 120.
            int cbStshi = LittleEndian.getShort(tableStream, offset) & 0xffff;
            _stshi = new sbyte[cbStshi];
            Array.Copy(tableStream, offset + 2, _stshi, 0, cbStshi);
            int count = LittleEndian.getShort(_stshi, 0) & 0xffff;
            int baseLength = LittleEndian.getShort(_stshi, 2) & 0xffff;
            int pos = offset + 2 + cbStshi;
            _styles = new StyleDescription[count];
            for (int i = 0; i < count; i++)
            {
                int cbStd = LittleEndian.getShort(tableStream, pos) & 0xffff;
                // A zero length marks an empty slot, which stays null; pos still moves past the
                // 2-byte length field.
                if (cbStd > 0)
                {
                    sbyte[] std = new sbyte[cbStd];
                    Array.Copy(tableStream, pos + 2, std, 0, cbStd);
                    _styles[i] = new StyleDescription(std, baseLength);
                    _styles[i].Index = i;
                }
                pos += 2 + cbStd;
            }
            // Properties are resolved only after every style is read, because a base may have a
            // higher index.
            for (int i = 0; i < count; i++)
            {
                computeProperties(i, 0);
            }
        }

        /// <summary>Works out a style's properties from its base (computed first) and its own sprms.</summary>
        private void computeProperties(int istd, int depth)
        {
            StyleDescription sd = getStyleDescription(istd);
            // Skips styles already resolved and stops after 20 levels of base chaining, so a cycle
            // of base styles cannot recurse forever.
            if (sd == null || (sd.getCHP() != null && sd.getPAP() != null) || depth > 20) return;
            ParagraphFormattingModelImpl pap = null;
            FontModelImpl chp = null;
            TableFormattingModelImpl tap = null;
            int baseIndex = sd.BaseStyle;
            // A style naming itself as its base is treated as having none.
            StyleDescription baseStyle = baseIndex == NIL_STYLE || baseIndex == istd ? null : getStyleDescription(baseIndex);
            if (baseStyle != null)
            {
                // Resolves the base first so its properties can serve as the starting point;
                // without them, fresh defaults are used below.
                computeProperties(baseIndex, depth + 1);
                pap = baseStyle.getPAP();
                chp = baseStyle.getCHP();
                tap = baseStyle.getTAP();
            }
            if (pap == null) pap = new ParagraphFormattingModelImpl();
            if (chp == null) chp = new FontModelImpl(_fontTable, _authors);
            if (tap == null) tap = new TableFormattingModelImpl();
            // The PAPX is read from offset 2; a PAPX of two bytes or fewer has no paragraph sprms,
            // so the start properties are cloned and the style gets its own object.
            if (sd.PAPX != null && sd.PAPX.Length > 2)
            {
                pap = ParagraphSprmUncompressor.uncompressPAP(pap, sd.PAPX, 2);
            }
            else
            {
                pap = (ParagraphFormattingModelImpl) pap.Clone();
            }
            pap.Istd = (short) istd;
            // A missing CHPX counts as an empty sprm list.
            chp = CharacterSprmUncompressor.uncompressCHP(this, chp, sd.CHPX ?? new sbyte[0], 0);
            // Without table sprms the style keeps the table properties it started from, its base's
            // or a fresh default.
            if (sd.TAPX != null && sd.TAPX.Length > 0)
            {
                tap = TableSprmUncompressor.uncompressTAP(tap, sd.TAPX, 0);
            }
            // Only character styles put their own index into the character properties.
            if (sd.StyleType == StyleDescription.CHARACTER_STYLE)
            {
                chp.Istd = istd;
            }
            sd.setPAP(pap);
            sd.setCHP(chp);
            sd.setTAP(tap);
        }

        public StyleDescription[] StyleDescriptions
        {
            get { return _styles; }
        }

        public StylesModel Styles
        {
            get { return new StylesModel(); }
        }

        public StyleDescription getStyleDescription(int istd)
        {
            if (istd < 0 || istd >= _styles.Length) return null;
            return _styles[istd];
        }

        public void setStyleDescription(int istd, StyleDescription sd)
        {
            // Growing the array leaves any skipped slots null, and writeTo writes those as empty
            // styles.
            ensureCapacity(istd + 1);
            _styles[istd] = sd;
            if (sd != null && (sd.getCHP() == null || sd.getPAP() == null)) computeProperties(istd, 0);
        }

        public void ensureCapacity(int count)
        {
            // Grows to exactly count entries and never shrinks.
            if (_styles.Length < count)
            {
                StyleDescription[] styles = new StyleDescription[count];
                Array.Copy(_styles, styles, _styles.Length);
                _styles = styles;
            }
        }

        /// <summary>The index of the style with the given built-in identifier (sti), or 0.</summary>
        public int getStyleIndex(int sti)
        {
            for (int i = 0; i < _styles.Length; i++)
            {
                if (_styles[i] != null && _styles[i].StyleIdentifier == sti) return i;
            }
            return 0;
        }

        public FontModelImpl getCharacterStyle(int istd)
        {
            StyleDescription sd = getStyleDescription(istd);
            // Resolves on demand; when the style is missing or unresolved, a new default object is
            // returned, so the result is never null.
            if (sd != null && sd.getCHP() == null) computeProperties(istd, 0);
            return sd != null && sd.getCHP() != null ? sd.getCHP() : new FontModelImpl(_fontTable, _authors);
        }

        public ParagraphFormattingModelImpl getParagraphStyle(int istd)
        {
            StyleDescription sd = getStyleDescription(istd);
            if (sd != null && sd.getPAP() == null) computeProperties(istd, 0);
            return sd != null && sd.getPAP() != null ? sd.getPAP() : new ParagraphFormattingModelImpl();
        }

        public void writeTo(WWOutputStream tableStream)
        {
            sbyte[] header = new sbyte[2 + _stshi.Length];
            LittleEndian.putShort(header, 0, (short) _stshi.Length);
            // Rewrites the count before the copy, so styles added through setStyleDescription are
            // counted; the kept header changes too.
            LittleEndian.putShort(_stshi, 0, (short) _styles.Length);
            Array.Copy(_stshi, 0, header, 2, _stshi.Length);
            tableStream.Write(SupportClass.ToByteArray(header), 0, header.Length);
            foreach (StyleDescription sd in _styles)
            {
                // Null slots become a zero length with no bytes, as the constructor reads empty
                // slots.
                sbyte[] std = sd == null ? new sbyte[0] : sd.toByteArray();
                sbyte[] cb = new sbyte[2];
                LittleEndian.putShort(cb, 0, (short) std.Length);
                tableStream.Write(SupportClass.ToByteArray(cb), 0, 2);
                tableStream.Write(SupportClass.ToByteArray(std), 0, std.Length);
            }
        }
    }
}
