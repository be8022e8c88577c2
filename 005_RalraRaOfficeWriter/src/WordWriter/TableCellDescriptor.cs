/*
 * Holds one table cell's properties: a 16-bit flag word with the merge, alignment, width-unit and
 * wrap bits, plus a preferred width and four borders. convertBytesToTC and toByteArray read and
 * write the same 20-byte Word 97 layout, turning borders into the 2K3 form on read and back into
 * the 97 form on write. The padding and spacing values live only in memory and are not part of
 * those bytes. Clone gives a copy with its own border objects.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A table cell's properties (TC): merge and alignment flags, preferred width, borders, and
    /// the padding and spacing that later sprms set.
    /// </summary>
    internal sealed class TableCellDescriptor : ICloneable
    {
        /// <summary>
        /// Bytes in the serialized TC: 2 flag bytes, 2 width bytes and four 4-byte borders.
        /// </summary>
        public const int SIZE = 20;
        /// <summary>
        /// Masks into _rgf; multi-bit fields such as vertAlign (two bits, 0x0180) and ftsWidth
        /// (three bits, 0x0E00) hold small numbers, at most 3 and 7.
        /// </summary>
        private static readonly BitField fFirstMerged = new BitField(0x0001);
        private static readonly BitField fMerged = new BitField(0x0002);
        private static readonly BitField fVertMerge = new BitField(0x0020);
        private static readonly BitField fVertRestart = new BitField(0x0040);
        private static readonly BitField vertAlign = new BitField(0x0180);
        private static readonly BitField ftsWidth = new BitField(0x0E00);
        private static readonly BitField fFitText = new BitField(0x1000);
        private static readonly BitField fNoWrap = new BitField(0x2000);

        /// <summary>
        /// Kept whole as read, so bits outside the masks survive convertBytesToTC followed by
        /// toByteArray.
        /// </summary>
        private short _rgf;

        public TableCellDescriptor()
        {
            // Borders start non-null so toByteArray and Clone can use them without checks.
            BrcTop = new BorderCode2K3();
            BrcLeft = new BorderCode2K3();
            BrcBottom = new BorderCode2K3();
            BrcRight = new BorderCode2K3();
        }

        /// <summary>Reads a TC (Word 97 form, 20 bytes) at offset.</summary>
        public static TableCellDescriptor convertBytesToTC(sbyte[] buf, int offset)
        {
            TableCellDescriptor tc = new TableCellDescriptor();
            tc._rgf = LittleEndian.getShort(buf, offset);
            // Offsets: flags 0, width 2, then top, left, bottom and right borders at 4, 8, 12 and
            // 16.
            tc.WWidth = LittleEndian.getShort(buf, offset + 2);
            tc.BrcTop = new BorderCode97(buf, offset + 4).convertTo2K3();
            tc.BrcLeft = new BorderCode97(buf, offset + 8).convertTo2K3();
            tc.BrcBottom = new BorderCode97(buf, offset + 12).convertTo2K3();
            tc.BrcRight = new BorderCode97(buf, offset + 16).convertTo2K3();
            return tc;
        }

        public sbyte[] toByteArray()
        {
            sbyte[] buf = new sbyte[SIZE];
            LittleEndian.putShort(buf, 0, _rgf);
            LittleEndian.putShort(buf, 2, WWidth);
            // Borders are written in the 97 form whatever BorderCode kind they hold.
            BrcTop.serialize97(buf, 4);
            BrcLeft.serialize97(buf, 8);
            BrcBottom.serialize97(buf, 12);
            BrcRight.serialize97(buf, 16);
            return buf;
        }

        public bool FFirstMerged { get { return fFirstMerged.isSet(_rgf); } set { _rgf = fFirstMerged.setBoolean(_rgf, value); } }
        public bool FMerged { get { return fMerged.isSet(_rgf); } set { _rgf = fMerged.setBoolean(_rgf, value); } }
        public bool FVertMerge { get { return fVertMerge.isSet(_rgf); } set { _rgf = fVertMerge.setBoolean(_rgf, value); } }
        public bool FVertRestart { get { return fVertRestart.isSet(_rgf); } set { _rgf = fVertRestart.setBoolean(_rgf, value); } }
        public bool FFitText { get { return fFitText.isSet(_rgf); } set { _rgf = fFitText.setBoolean(_rgf, value); } }
        public bool FNoWrap { get { return fNoWrap.isSet(_rgf); } set { _rgf = fNoWrap.setBoolean(_rgf, value); } }

        /// <summary>0 top, 1 center, 2 bottom.</summary>
        public sbyte VertAlign { get { return (sbyte) vertAlign.getValue(_rgf); } set { _rgf = vertAlign.setValue(_rgf, value); } }

        public sbyte getFtsWidth()
        {
            return (sbyte) ftsWidth.getValue(_rgf);
        }

        /// <summary>
        /// Takes a width unit such as 3, the value of WidthUnits.Twips.
        /// </summary>
        public void setFtsWidth(sbyte fts)
        {
            _rgf = ftsWidth.setValue(_rgf, fts);
        }

        public short WWidth { get; set; }
        public BorderCode BrcTop { get; set; }
        public BorderCode BrcLeft { get; set; }
        public BorderCode BrcBottom { get; set; }
        public BorderCode BrcRight { get; set; }

        /// <summary>
        /// Padding and spacing are set after reading and are not in the 20 serialized bytes.
        /// </summary>
        public short WCellPaddingTop { get; set; }
        public short WCellPaddingLeft { get; set; }
        public short WCellPaddingBottom { get; set; }
        public short WCellPaddingRight { get; set; }
        public sbyte FtsCellPaddingTop { get; set; }
        public sbyte FtsCellPaddingLeft { get; set; }
        public sbyte FtsCellPaddingBottom { get; set; }
        public sbyte FtsCellPaddingRight { get; set; }
        public short WCellSpacingTop { get; set; }
        public short WCellSpacingLeft { get; set; }
        public short WCellSpacingBottom { get; set; }
        public short WCellSpacingRight { get; set; }
        public sbyte FtsCellSpacingTop { get; set; }
        public sbyte FtsCellSpacingLeft { get; set; }
        public sbyte FtsCellSpacingBottom { get; set; }
        public sbyte FtsCellSpacingRight { get; set; }

        public object Clone()
        {
            // MemberwiseClone copies the flags, width, padding and spacing but would share the
            // border objects, so each border is cloned as well.
            TableCellDescriptor tc = (TableCellDescriptor) MemberwiseClone();
            tc.BrcTop = (BorderCode) BrcTop.Clone();
            tc.BrcLeft = (BorderCode) BrcLeft.Clone();
            tc.BrcBottom = (BorderCode) BrcBottom.Clone();
            tc.BrcRight = (BorderCode) BrcRight.Clone();
            return tc;
        }

        public override string ToString()
        {
            return "TC: width " + WWidth + " (fts " + getFtsWidth() + "), merged " + FMerged + ", vertical merge " + FVertMerge + ", align " + VertAlign;
        }
    }
}
