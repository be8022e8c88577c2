using System;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A growable grpprl (list of sprms). A paragraph's buffer starts with its 2-byte style index
    /// (istd); sprm lookups then begin after it.
    /// </summary>
    internal sealed class SprmBuffer : ICloneable
    {
        private sbyte[] _buf;
        private int _offset;
        private readonly bool _istd;

        public SprmBuffer() : this(new sbyte[0], false)
        {
        }

        public SprmBuffer(sbyte[] buf) : this(buf, false)
        {
        }

        /// <summary>
        /// _offset is the used length and _buf.Length the capacity. The given array becomes the
        /// content without a copy, so writes in place change the caller's array until a later
        /// growth copies it.
        /// </summary>
        public SprmBuffer(sbyte[] buf, bool istd)
        {
            _buf = buf ?? new sbyte[0];
            _offset = _buf.Length;
            _istd = istd;
        }

        /// <summary>The style index held in the first two bytes.</summary>
        public short Istd
        {
            set
            {
                // A buffer shorter than 2 bytes grows so its length is 2; an empty buffer ends
                // with _offset 2.
                ensureCapacity(Math.Max(0, 2 - _offset));
                if (_offset < 2) _offset = 2;
                LittleEndian.putShort(_buf, 0, value);
            }
        }

        private int Start
        {
            get { return _istd ? 2 : 0; }
        }

        private int findSprm(short opcode)
        {
            int offset = Start;
            // The loop stops when fewer than 2 bytes remain, since no full opcode fits. Only the
            // first match is found.
            while (offset < _offset - 1)
            {
                SprmOperation op = new SprmOperation(_buf, offset);
                if (op.Value == opcode) return offset;
                offset += op.size();
            }
            return -1;
        }

        public void updateSprm(short opcode, sbyte operand)
        {
            int offset = findSprm(opcode);
            // Only byte offset+2 is overwritten, so the existing sprm must have a 1-byte operand.
            // The short and int overloads likewise assume 2- and 4-byte operands.
            if (offset != -1) _buf[offset + 2] = operand;
            else addSprm(opcode, operand);
        }

        public void updateSprm(short opcode, short operand)
        {
            int offset = findSprm(opcode);
            if (offset != -1) LittleEndian.putShort(_buf, offset + 2, operand);
            else addSprm(opcode, operand);
        }

        public void updateSprm(short opcode, int operand)
        {
            int offset = findSprm(opcode);
            if (offset != -1) LittleEndian.putInt(_buf, offset + 2, operand);
            else addSprm(opcode, operand);
        }

        /// <summary>Replaces a sprm with a variable operand (or adds it).</summary>
        public void updateSprm(short opcode, sbyte[] operand)
        {
            int offset = findSprm(opcode);
            if (offset != -1)
            {
                // The old sprm is cut out by shifting the bytes after it left, and the new one is
                // added at the end. For example, A, X, B with X updated becomes A, B, X'.
                int size = new SprmOperation(_buf, offset).size();
                sbyte[] rest = new sbyte[_offset - offset - size];
                Array.Copy(_buf, offset + size, rest, 0, rest.Length);
                _offset = offset;
                append(rest);
            }
            addSprm(opcode, operand);
        }

        public void addSprm(short opcode, sbyte operand)
        {
            ensureCapacity(3);
            LittleEndian.putShort(_buf, _offset, opcode);
            _buf[_offset + 2] = operand;
            _offset += 3;
        }

        public void addSprm(short opcode, short operand)
        {
            ensureCapacity(4);
            LittleEndian.putShort(_buf, _offset, opcode);
            LittleEndian.putShort(_buf, _offset + 2, operand);
            _offset += 4;
        }

        public void addSprm(short opcode, int operand)
        {
            ensureCapacity(6);
            LittleEndian.putShort(_buf, _offset, opcode);
            LittleEndian.putInt(_buf, _offset + 2, operand);
            _offset += 6;
        }

        /// <summary>Adds a sprm whose operand is variable: a length byte, then the bytes.</summary>
        public void addSprm(short opcode, sbyte[] operand)
        {
            ensureCapacity(3 + operand.Length);
            LittleEndian.putShort(_buf, _offset, opcode);
            _buf[_offset + 2] = (sbyte) operand.Length;
            Array.Copy(operand, 0, _buf, _offset + 3, operand.Length);
            _offset += 3 + operand.Length;
        }

        public void append(sbyte[] grpprl)
        {
            ensureCapacity(grpprl.Length);
            Array.Copy(grpprl, 0, _buf, _offset, grpprl.Length);
            _offset += grpprl.Length;
        }

        public void clear()
        {
            _buf = new sbyte[0];
            _offset = 0;
        }

        public void reset(sbyte[] grpprl)
        {
            // Like the constructor, this takes the array without copying it.
            _buf = grpprl ?? new sbyte[0];
            _offset = _buf.Length;
        }

        public SprmIterator iterator()
        {
            // This iterates over a copy, so changes made while iterating are not seen. The istd
            // bytes are skipped.
            return new SprmIterator(toByteArray(), Start);
        }

        public sbyte[] toByteArray()
        {
            sbyte[] result = new sbyte[_offset];
            Array.Copy(_buf, 0, result, 0, _offset);
            return result;
        }

        private void ensureCapacity(int addition)
        {
            if (_offset + addition > _buf.Length)
            {
                // Capacity doubles, or grows to the needed size if that is larger. For example, a
                // full 4-byte buffer given 6 more bytes grows to 10.
                sbyte[] newBuf = new sbyte[Math.Max(_buf.Length * 2, _offset + addition)];
                Array.Copy(_buf, 0, newBuf, 0, _offset);
                _buf = newBuf;
            }
        }

        public object Clone()
        {
            // Only the used bytes are copied, so the clone shares no storage with this buffer.
            return new SprmBuffer(toByteArray(), _istd);
        }

        public override bool Equals(object obj)
        {
            SprmBuffer other = obj as SprmBuffer;
            // Only used bytes are compared, and capacity is ignored. The hash is the length, which
            // stays consistent with this.
            if (other == null || other._offset != _offset) return false;
            for (int i = 0; i < _offset; i++)
            {
                if (other._buf[i] != _buf[i]) return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return _offset;
        }

        public string ToDebugString()
        {
            StringBuilder sb = new StringBuilder("Sprms (" + _offset + " bytes):");
            SprmIterator it = iterator();
            while (it.hasNext())
            {
                SprmOperation op = it.next();
                sb.Append(" 0x").Append((op.Value & 0xffff).ToString("X4")).Append('=').Append(op.Operand);
            }
            return sb.ToString();
        }
    }
}
