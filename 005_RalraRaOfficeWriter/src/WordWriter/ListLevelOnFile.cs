/*
 * Holds one list level as a 28-byte fixed block, paragraph sprms, character sprms and number text.
 * It is either read from a buffer or built as a default numbered or bulleted level. Size and
 * toByteArray both add up the same four parts in this order, so a parsed level is written back at
 * the size it was read. toByteArray updates the two sprm lengths in the fixed block before copying
 * it.
 */
using System;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// One level of a list definition (LVL): the fixed part (LVLF), the paragraph and character
    /// sprms of the level, and its number text.
    /// </summary>
    internal sealed class ListLevelOnFile : ICloneable
    {
        private const int LVLF_SIZE = 28;
        private sbyte[] _lvlf;
        private sbyte[] _grpprlPapx;
        private sbyte[] _grpprlChpx;
        private string _numberText;

        public ListLevelOnFile(sbyte[] buf, int offset)
        {
            _lvlf = new sbyte[LVLF_SIZE];
            Array.Copy(buf, offset, _lvlf, 0, LVLF_SIZE);
            int pos = offset + LVLF_SIZE;
            // Byte 25 gives the paragraph sprm length and byte 24 the character sprm length, but
            // the paragraph sprms are stored first.
            _grpprlPapx = new sbyte[_lvlf[25] & 0xff];
            Array.Copy(buf, pos, _grpprlPapx, 0, _grpprlPapx.Length);
            pos += _grpprlPapx.Length;
            _grpprlChpx = new sbyte[_lvlf[24] & 0xff];
            Array.Copy(buf, pos, _grpprlChpx, 0, _grpprlChpx.Length);
            pos += _grpprlChpx.Length;
            // The number text length counts UTF-16 characters, which is why twice as many bytes
            // are decoded.
            int cch = LittleEndian.getShort(buf, pos) & 0xffff;
            _numberText = Encoding.Unicode.GetString(SupportClass.ToByteArray(buf), pos + 2, cch * 2);
        }

        /// <summary>A new level: decimal numbers ("1.") or bullets, indented by level.</summary>
        public ListLevelOnFile(int level, bool numbered)
        {
            _lvlf = new sbyte[LVLF_SIZE];
            LittleEndian.putInt(_lvlf, 0, 1);
            _lvlf[4] = numbered ? (sbyte) 0 : (sbyte) 23;
            if (numbered) _lvlf[6] = 1;
            _grpprlPapx = new sbyte[8];
            LittleEndian.putShort(_grpprlPapx, 0, unchecked((short) 0x840F));
            // Two sprms are built with their operands: opcode 0x840F with 720 times (level + 1),
            // which is 2160 at level 2, and opcode 0x8411 with -360.
            LittleEndian.putShort(_grpprlPapx, 2, (short) (720 * (level + 1)));
            LittleEndian.putShort(_grpprlPapx, 4, unchecked((short) 0x8411));
            LittleEndian.putShort(_grpprlPapx, 6, (short) -360);
            _grpprlChpx = new sbyte[0];
            // A numbered level's text is the character whose code equals the level index, followed
            // by "."; a bulleted level's text is a single bullet.
            _numberText = numbered ? ((char) level) + "." : "\u2022";
        }

        /// <summary>The size in bytes, as stored.</summary>
        public int Size
        {
            // A new numbered level has the size 28 + 8 + 0 + 2 + 2 * 2 = 42 bytes.
            get { return LVLF_SIZE + _grpprlPapx.Length + _grpprlChpx.Length + 2 + _numberText.Length * 2; }
        }

        public sbyte[] toByteArray()
        {
            sbyte[] buf = new sbyte[Size];
            // The lengths are refreshed from the arrays so that they match what is written.
            // Reading them back masks with 0xff, so lengths up to 255 come back correctly.
            _lvlf[24] = (sbyte) _grpprlChpx.Length;
            _lvlf[25] = (sbyte) _grpprlPapx.Length;
            Array.Copy(_lvlf, 0, buf, 0, LVLF_SIZE);
            int pos = LVLF_SIZE;
            Array.Copy(_grpprlPapx, 0, buf, pos, _grpprlPapx.Length);
            pos += _grpprlPapx.Length;
            Array.Copy(_grpprlChpx, 0, buf, pos, _grpprlChpx.Length);
            pos += _grpprlChpx.Length;
            LittleEndian.putShort(buf, pos, (short) _numberText.Length);
            byte[] text = Encoding.Unicode.GetBytes(_numberText);
            Array.Copy(SupportClass.ToSByteArray(text), 0, buf, pos + 2, text.Length);
            return buf;
        }

        public object Clone()
        {
            ListLevelOnFile clone = (ListLevelOnFile) MemberwiseClone();
            // The sprm arrays and the number text are shared with the clone. This class never
            // changes them after construction; only the fixed block changes, in toByteArray.
            clone._lvlf = (sbyte[]) _lvlf.Clone();
            return clone;
        }
    }
}
