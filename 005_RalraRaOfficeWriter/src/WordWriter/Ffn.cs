/*
 * Holds one font record as a 39-byte fixed part followed by a UTF-16 list of names ended by NULs.
 * A record is either parsed from a buffer or built from a name alone, and toByteArray writes it
 * back with a leading length byte.
 */
using System;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>One font of the font table (FFN): its fixed part and its name.</summary>
    internal sealed class Ffn : ICloneable
    {
        private const int FIXED_LENGTH = 39;
        private readonly sbyte[] _fixed;
        private readonly string _name;
        private readonly string _altName;

        public Ffn(sbyte[] buf, int offset, int length)
        {
            _fixed = new sbyte[FIXED_LENGTH];
            // A record shorter than 39 bytes fills only the start of the fixed part and leaves the
            // rest zero.
            Array.Copy(buf, offset, _fixed, 0, Math.Min(FIXED_LENGTH, length));
            // The name bytes are whatever follows the fixed part, rounded down to an even count so
            // that only whole UTF-16 units are decoded; a record of 39 bytes or fewer gives an
            // empty string.
            string names = Encoding.Unicode.GetString(SupportClass.ToByteArray(buf), offset + FIXED_LENGTH, Math.Max(0, length - FIXED_LENGTH) & ~1);
            string[] parts = names.Split('\0');
            _name = parts[0];
            // "Arial\0Helv\0" splits into three parts, so the alternate name is "Helv". "Arial\0"
            // splits into only two parts, so there is no alternate name.
            _altName = parts.Length > 2 && parts[1].Length > 0 ? parts[1] : null;
        }

        /// <summary>A TrueType font with the given name and default metrics.</summary>
        public Ffn(string name)
        {
            _fixed = new sbyte[FIXED_LENGTH];
            _fixed[0] = 0x26;
            LittleEndian.putShort(_fixed, 1, (short) 400);
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public sbyte[] toByteArray()
        {
            string names = _name + "\0" + (_altName != null ? _altName + "\0" : "");
            byte[] nameBytes = Encoding.Unicode.GetBytes(names);
            sbyte[] buf = new sbyte[1 + FIXED_LENGTH + nameBytes.Length];
            // The length byte does not count itself; for the name "Arial", the names take 12
            // bytes, so this byte is 51 and the buffer is 52 bytes long.
            buf[0] = (sbyte) (FIXED_LENGTH + nameBytes.Length);
            Array.Copy(_fixed, 0, buf, 1, FIXED_LENGTH);
            Array.Copy(SupportClass.ToSByteArray(nameBytes), 0, buf, 1 + FIXED_LENGTH, nameBytes.Length);
            return buf;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
