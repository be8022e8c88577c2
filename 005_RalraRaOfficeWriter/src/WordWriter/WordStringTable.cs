/*
 * Reads and writes a Word string table. The constructor parses strings and their fixed-size extra
 * data from a byte buffer, addString appends more, and toByteArray lays them out again in the same
 * format. Strings are Unicode with a 2-byte length when the table starts with 0xFFFF, and code
 * page 1252 with a 1-byte length otherwise. The protected constructor lets subclasses start an
 * empty table of either kind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A string table (STTB) of the table stream: an optional 0xFFFF marker for Unicode strings,
    /// the count, the size of the extra data each string carries, then the strings.
    /// </summary>
    internal class WordStringTable
    {
        protected const int TWO_BYTE = 2;
        protected readonly List<string> _strings = new List<string>();
        protected readonly List<sbyte[]> _extraData = new List<sbyte[]>();
        protected bool _unicode;
        protected int _cbExtra;
        /// <summary>The table stream offset just past the last string read.</summary>
        protected int _endingOffset;

        /// <summary>
        /// A null buffer, a size of zero or less, or a range that runs past the end of buf gives an
        /// empty Unicode table whose ending offset is offset.
        /// </summary>
        public WordStringTable(sbyte[] buf, int offset, int size)
        {
            _unicode = true;
            if (buf == null || size <= 0 || offset < 0 || offset + size > buf.Length)
            {
                _endingOffset = offset;
                return;
            }
            int pos = offset;
            // The marker is read as a signed short, so the unchecked cast turns 0xFFFF into -1 for
            // the comparison.
            if (LittleEndian.getShort(buf, pos) == unchecked((short) 0xFFFF))
            {
                pos += 2;
            }
            else
            {
                _unicode = false;
            }
            // Masking with 0xffff stops sign extension, so a stored 0xFFFF reads as 65535 and not
            // -1.
            int count = LittleEndian.getShort(buf, pos) & 0xffff;
            _cbExtra = LittleEndian.getShort(buf, pos + 2) & 0xffff;
            pos += 4;
            byte[] bytes = SupportClass.ToByteArray(buf);
            // Reading stops after count strings or when pos reaches the end of the given range,
            // whichever comes first.
            for (int i = 0; i < count && pos < offset + size; i++)
            {
                string s;
                if (_unicode)
                {
                    // A 2-byte character count comes first, then two bytes per character; for
                    // example, cch 3 covers 6 bytes and moves pos on by 8.
                    int cch = LittleEndian.getShort(buf, pos) & 0xffff;
                    s = Encoding.Unicode.GetString(bytes, pos + 2, cch * 2);
                    pos += 2 + cch * 2;
                }
                else
                {
                    // A 1-byte count comes first, then one byte per character.
                    int cch = buf[pos] & 0xff;
                    s = Encoding.GetEncoding(1252).GetString(bytes, pos + 1, cch);
                    pos += 1 + cch;
                }
                sbyte[] extra = new sbyte[_cbExtra];
                Array.Copy(buf, pos, extra, 0, _cbExtra);
                pos += _cbExtra;
                _strings.Add(s);
                _extraData.Add(extra);
            }
            _endingOffset = pos;
        }

        protected WordStringTable(bool unicode)
        {
            _unicode = unicode;
        }

        public int size()
        {
            return _strings.Count;
        }

        public string getString(int index)
        {
            return index >= 0 && index < _strings.Count ? _strings[index] : null;
        }

        /// <summary>Adds a string with its extra data (which fixes the extra data size if unset).</summary>
        public void addString(string s, sbyte[] extraData)
        {
            // Only the first string added to an empty table sets cbExtra; a null extra array is
            // stored as zeros of the current size.
            if (_strings.Count == 0 && extraData != null) _cbExtra = extraData.Length;
            _strings.Add(s);
            _extraData.Add(extraData ?? new sbyte[_cbExtra]);
        }

        public virtual sbyte[] toByteArray()
        {
            List<byte> bytes = new List<byte>();
            if (_unicode)
            {
                bytes.Add(0xff);
                bytes.Add(0xff);
            }
            // Counts are written low byte first, matching the little-endian reads of the
            // constructor.
            bytes.Add((byte) _strings.Count);
            bytes.Add((byte) (_strings.Count >> 8));
            bytes.Add((byte) _cbExtra);
            bytes.Add((byte) (_cbExtra >> 8));
            for (int i = 0; i < _strings.Count; i++)
            {
                string s = _strings[i];
                if (_unicode)
                {
                    bytes.Add((byte) s.Length);
                    bytes.Add((byte) (s.Length >> 8));
                    bytes.AddRange(Encoding.Unicode.GetBytes(s));
                }
                else
                {
                    bytes.Add((byte) s.Length);
                    bytes.AddRange(Encoding.GetEncoding(1252).GetBytes(s));
                }
                sbyte[] extra = _extraData[i];
                // Each entry's extra data is padded with zeros or cut short, so that it is exactly
                // cbExtra bytes.
                for (int j = 0; j < _cbExtra; j++) bytes.Add(j < extra.Length ? (byte) extra[j] : (byte) 0);
            }
            return SupportClass.ToSByteArray(bytes.ToArray());
        }
    }
}
