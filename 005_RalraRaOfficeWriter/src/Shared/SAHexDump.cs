using System.Text;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Hexadecimal text of numbers and byte arrays for the debug dumps of records.
    /// </summary>
    internal static class SAHexDump
    {
        private const string Digits = "0123456789ABCDEF";

        /// <summary>The low width hex digits of value, upper case, zero-padded.</summary>
        public static string toHex(int value, int width)
        {
            char[] text = new char[width];
            for (int i = width - 1; i >= 0; i--)
            {
                text[i] = Digits[value & 0xF];
                value >>= 4;
            }
            return new string(text);
        }

        public static string toHex(short value)
        {
            return toHex(value, 4);
        }

        public static string toHex(sbyte value)
        {
            return toHex(value, 2);
        }

        /// <summary>The bytes as "[0A, FF, ...]".</summary>
        public static string toHex(sbyte[] data)
        {
            StringBuilder text = new StringBuilder("[");
            for (int i = 0; data != null && i < data.Length; i++)
            {
                if (i > 0)
                    text.Append(", ");
                text.Append(toHex(data[i]));
            }
            return text.Append(']').ToString();
        }

        /// <summary>Lines of 16 bytes, each starting with the prefix and the offset.</summary>
        public static string hexDump(sbyte[] data, string prefix)
        {
            StringBuilder text = new StringBuilder();
            for (int line = 0; data != null && line < data.Length; line += 16)
            {
                text.Append(prefix).Append(toHex(line, 8)).Append(' ');
                for (int i = line; i < line + 16 && i < data.Length; i++)
                    text.Append(' ').Append(toHex(data[i]));
                text.Append('\n');
            }
            return text.ToString();
        }
    }
}
