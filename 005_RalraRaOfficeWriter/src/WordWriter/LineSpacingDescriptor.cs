/*
 * Holds two 16-bit values, _dyaLine and _fMultiLinespace, read from and written to a byte buffer
 * as four bytes through LittleEndian, with _dyaLine first. Setters replace each value, and toInt
 * turns the serialized bytes into one int. Equals, GetHashCode and Clone all work on the same
 * pair.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    public sealed class LineSpacingDescriptor : ICloneable
    {
        public LineSpacingDescriptor()
        {
            _dyaLine = (short)0;
            _fMultiLinespace = (short)0;
        }

        /// <summary>
        /// Reads _dyaLine at offset and _fMultiLinespace at offset + 2, so buf needs four bytes
        /// starting at offset.
        /// </summary>
        public LineSpacingDescriptor(sbyte[] buf, int offset)
        {
            _dyaLine = LittleEndian.getShort(buf, offset);
            _fMultiLinespace = LittleEndian.getShort(buf, offset + 2);
        }

        public short MultiLinespace
        {
            set
            {
                this._fMultiLinespace = value;
            }
        }

        public short DyaLine
        {
            set
            {
                this._dyaLine = value;
            }
        }

        public bool Multiline
        {
            get
            {
                // Any nonzero _fMultiLinespace counts as true.
                return _fMultiLinespace != 0;
            }
        }

        public object Clone()
        {
            // Both fields are value types, so the shallow copy is fully independent.
            return (this.MemberwiseClone());
        }

        // 2 short = 4 bytes
        public int toInt()
        {
            // Serializes into a temporary 4-byte array and reads it back as one int through
            // LittleEndian.getInt.
            sbyte[] bytes = new sbyte[4];
            serialize(bytes, 0);
            return LittleEndian.getInt(bytes);
        }

        public void serialize(sbyte[] buf, int offset)
        {
            LittleEndian.putShort(buf, offset, _dyaLine);
            LittleEndian.putShort(buf, offset + 2, _fMultiLinespace);
        }

        public int getdyaLine()
        {
            return _dyaLine;
        }

        public override bool Equals(object o)
        {
            LineSpacingDescriptor lspd = o as LineSpacingDescriptor;
            if (lspd == null)
            {
                return false;
            }
            return ((_dyaLine == lspd._dyaLine)
            && (_fMultiLinespace == lspd._fMultiLinespace));
        }

        public override int GetHashCode()
        {
            // _dyaLine fills the upper 16 bits. Masking _fMultiLinespace with 0xffff stops a
            // negative value from sign-extending over them. Pairs that compare equal give equal
            // hashes.
            return (_dyaLine << 16) ^ (_fMultiLinespace & 0xffff);
        }

        private short _dyaLine;
        private short _fMultiLinespace;
    }
}
