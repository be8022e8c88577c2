using System;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// One style of the style sheet (STD): its identifier, kind, base and next style, name and
    /// the property exceptions (UPX) it applies on top of its base style.
    /// </summary>
    internal sealed class StyleDescription : ICloneable
    {
        public const int PARAGRAPH_STYLE = 1;
        public const int CHARACTER_STYLE = 2;
        public const int TABLE_STYLE = 3;
        public const int LIST_STYLE = 4;

        private sbyte[] _base;
        private string _name;
        private sbyte[] _papx;
        private sbyte[] _chpx;
        private sbyte[] _tapx;
        private ParagraphFormattingModelImpl _pap;
        private FontModelImpl _chp;
        private TableFormattingModelImpl _tap;

        /// <summary>
        /// The STD is laid out as the base (baseLength bytes), a 16-bit character count, the UTF-16
        /// name, a 2-byte terminator, then the UPXs, each with a 16-bit length.
        /// </summary>
        public StyleDescription(sbyte[] std, int baseLength)
        {
            _base = new sbyte[baseLength];
            Array.Copy(std, 0, _base, 0, baseLength);
            int pos = baseLength;
            // The count is in UTF-16 code units, so the name takes cch * 2 bytes. For example,
            // "Normal" has cch 6 and takes 12 bytes.
            int cch = LittleEndian.getShort(std, pos) & 0xffff;
            _name = Encoding.Unicode.GetString(SupportClass.ToByteArray(std), pos + 2, cch * 2);
            // This skips the count, the name and the terminator. With baseLength 10 and cch 6, the
            // first UPX starts at 10 + 2 + 12 + 2 = 26.
            pos += 2 + cch * 2 + 2;
            // The low 4 bits of the word at base offset 4 give the UPX count. The loop also stops
            // once fewer than 2 bytes remain, so a short STD yields fewer UPXs.
            int cupx = LittleEndian.getShort(_base, 4) & 0xf;
            for (int i = 0; i < cupx && pos + 2 <= std.Length; i++)
            {
                int cb = LittleEndian.getShort(std, pos) & 0xffff;
                sbyte[] upx = new sbyte[cb];
                // Only the bytes that remain are copied. If cb runs past the end, the tail of upx
                // stays zero.
                Array.Copy(std, pos + 2, upx, 0, Math.Min(cb, std.Length - pos - 2));
                // Each UPX starts at an even offset: an odd cb is followed by one pad byte, so cb
                // 5 advances pos by 8.
                pos += 2 + cb + (cb % 2);
                setUpx(i, upx);
            }
        }

        /// <summary>
        /// Which slot UPX i fills depends on the style type read from _base, so _base must be
        /// filled first. A UPX for any other type is dropped.
        /// </summary>
        private void setUpx(int i, sbyte[] upx)
        {
            switch (StyleType)
            {
                case PARAGRAPH_STYLE:
                    if (i == 0) _papx = upx; else _chpx = upx;
                    break;
                case CHARACTER_STYLE:
                    _chpx = upx;
                    break;
                case TABLE_STYLE:
                    if (i == 0) _tapx = upx; else if (i == 1) _papx = upx; else _chpx = upx;
                    break;
                case LIST_STYLE:
                    _papx = upx;
                    break;
            }
        }

        /// <summary>The built-in style identifier (sti); 4094 for user styles.</summary>
        public int StyleIdentifier
        {
            get { return LittleEndian.getShort(_base, 0) & 0xfff; }
        }

        /// <summary>The kind of style (sgc): 1 paragraph, 2 character, 3 table, 4 list.</summary>
        public int StyleType
        {
            get { return LittleEndian.getShort(_base, 2) & 0xf; }
        }

        public short BaseStyle
        {
            // The base style is in bits 4-15 of the word at offset 2. The setter keeps the low 4
            // bits, which hold the style type.
            get { return (short) ((LittleEndian.getShort(_base, 2) >> 4) & 0xfff); }
            set { LittleEndian.putShort(_base, 2, (short) ((LittleEndian.getShort(_base, 2) & 0xf) | (value << 4))); }
        }

        public short NextStyle
        {
            get { return (short) ((LittleEndian.getShort(_base, 4) >> 4) & 0xfff); }
            // The next style is in bits 4-15 of the word at offset 4. The setter keeps the low 4
            // bits, which hold the UPX count.
            set { LittleEndian.putShort(_base, 4, (short) ((LittleEndian.getShort(_base, 4) & 0xf) | (value << 4))); }
        }

        /// <summary>The index of this style in its style sheet.</summary>
        public int Index { get; set; }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>The paragraph exceptions: the style index, then paragraph sprms.</summary>
        public sbyte[] PAPX
        {
            get { return _papx; }
        }

        /// <summary>The character sprms of the style; setting them drops the computed properties.</summary>
        public sbyte[] CHPX
        {
            get { return _chpx; }
            set
            {
                _chpx = value;
                // This clears the computed character properties so they no longer reflect the old
                // sprms.
                _chp = null;
            }
        }

        public sbyte[] TAPX
        {
            get { return _tapx; }
        }

        public FontModelImpl getCHP()
        {
            return _chp;
        }

        public ParagraphFormattingModelImpl getPAP()
        {
            return _pap;
        }

        public TableFormattingModelImpl getTAP()
        {
            return _tap;
        }

        internal void setCHP(FontModelImpl chp)
        {
            _chp = chp;
        }

        internal void setPAP(ParagraphFormattingModelImpl pap)
        {
            _pap = pap;
        }

        internal void setTAP(TableFormattingModelImpl tap)
        {
            _tap = tap;
        }

        /// <summary>The STD as written: base, name, then the UPXs padded to even lengths.</summary>
        public sbyte[] toByteArray()
        {
            // UPXs are written in the same order setUpx reads them for each type. A missing PAPX
            // becomes 2 zero bytes, where the style index goes; other missing UPXs become empty.
            System.Collections.Generic.List<sbyte[]> upxs = new System.Collections.Generic.List<sbyte[]>();
            switch (StyleType)
            {
                case PARAGRAPH_STYLE:
                    upxs.Add(_papx ?? new sbyte[2]);
                    upxs.Add(_chpx ?? new sbyte[0]);
                    break;
                case CHARACTER_STYLE:
                    upxs.Add(_chpx ?? new sbyte[0]);
                    break;
                case TABLE_STYLE:
                    upxs.Add(_tapx ?? new sbyte[0]);
                    upxs.Add(_papx ?? new sbyte[2]);
                    upxs.Add(_chpx ?? new sbyte[0]);
                    break;
                case LIST_STYLE:
                    upxs.Add(_papx ?? new sbyte[2]);
                    break;
            }
            // This rewrites the UPX count in _base itself to match the UPXs written below.
            LittleEndian.putShort(_base, 4, (short) ((LittleEndian.getShort(_base, 4) & ~0xf) | upxs.Count));
            // Example: base 10, name "Normal", a 2-byte PAPX and a 3-byte CHPX give 10 + 2 + 12 +
            // 2 + (2 + 2) + (2 + 3 + 1) = 36.
            int size = _base.Length + 2 + _name.Length * 2 + 2;
            foreach (sbyte[] upx in upxs) size += 2 + upx.Length + (upx.Length % 2);
            sbyte[] buf = new sbyte[size];
            Array.Copy(_base, 0, buf, 0, _base.Length);
            int pos = _base.Length;
            LittleEndian.putShort(buf, pos, (short) _name.Length);
            byte[] name = Encoding.Unicode.GetBytes(_name);
            Array.Copy(SupportClass.ToSByteArray(name), 0, buf, pos + 2, name.Length);
            // The terminator and any pad bytes stay zero from allocation.
            pos += 2 + name.Length + 2;
            foreach (sbyte[] upx in upxs)
            {
                LittleEndian.putShort(buf, pos, (short) upx.Length);
                Array.Copy(upx, 0, buf, pos + 2, upx.Length);
                pos += 2 + upx.Length + (upx.Length % 2);
            }
            return buf;
        }

        public object Clone()
        {
            // Only _base is copied. The UPX arrays and the computed property objects stay shared
            // with the original.
            StyleDescription clone = (StyleDescription) MemberwiseClone();
            clone._base = (sbyte[]) _base.Clone();
            return clone;
        }
    }
}
