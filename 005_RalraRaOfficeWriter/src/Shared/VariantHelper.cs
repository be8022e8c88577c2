/*
 * Converts OLE property-set values between their byte form in a property stream and .NET objects.
 * decode reads the value after the type word. Integers and booleans are read little-endian,
 * FILETIME becomes a local DateTime, counted ANSI or UTF-16 strings lose their trailing NULs, and
 * any other type comes back as a copy of its raw bytes. encode does the reverse: it can put the
 * type word first and zero-pads the value to a multiple of four bytes. getLength measures a value
 * by encoding it, and the NUL terminator that encode counts into a string's length word is
 * stripped again by decode.
 */
using System;
using System.Text;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Typed property values of OLE property sets ([MS-OLEPS] TypedPropertyValue): a 32-bit type
    /// word, then the value padded to four bytes. Values of types this class does not know stay
    /// as their raw bytes (sbyte[]).
    /// </summary>
    internal static class VariantHelper
    {
        public const int VT_EMPTY = 0;
        public const int VT_NULL = 1;
        public const int VT_I2 = 2;
        public const int VT_I4 = 3;
        public const int VT_BOOL = 11;
        public const int VT_UI4 = 19;
        public const int VT_LPSTR = 30;
        public const int VT_LPWSTR = 31;
        public const int VT_FILETIME = 64;

        /// <summary>
        /// Uses code page 1252, and falls back to ISO-8859-1 when the runtime cannot supply 1252
        /// and GetEncoding throws.
        /// </summary>
        private static Encoding AnsiEncoding
        {
            get
            {
                try { return Encoding.GetEncoding(1252); }
                catch (Exception) { return Encoding.GetEncoding("ISO-8859-1"); }
            }
        }

        /// <summary>Decodes the value (after the type word) at aOffset; aLength bounds unknown types.</summary>
        public static object decode(int aType, sbyte[] aBuf, int aOffset, int aLength)
        {
            switch (aType)
            {
                case VT_EMPTY:
                case VT_NULL:
                    return null;
                case VT_I2:
                    // The result is a boxed short, and encode unboxes VT_I2 as exactly a short.
                    return LittleEndian.getShort(aBuf, aOffset);
                case VT_I4:
                case VT_UI4:
                    // VT_UI4 shares the signed path, so it comes back as an int, which is the type
                    // encode unboxes for both types.
                    return LittleEndian.getInt(aBuf, aOffset);
                case VT_BOOL:
                    // Any nonzero word reads as true, while encode writes -1 for true.
                    return LittleEndian.getShort(aBuf, aOffset) != 0;
                case VT_FILETIME:
                {
                    long fileTime = LittleEndian.getLong(aBuf, aOffset);
                    // A FILETIME counts 100-nanosecond ticks since 1601 UTC. A negative or
                    // too-large value throws in FromFileTimeUtc and is mapped to DateTime.MinValue
                    // instead of failing the read.
                    try { return DateTime.FromFileTimeUtc(fileTime).ToLocalTime(); }
                    catch (ArgumentOutOfRangeException) { return DateTime.MinValue; }
                }
                case VT_LPSTR:
                {
                    int size = LittleEndian.getInt(aBuf, aOffset);
                    // Clamps the byte count to what follows the 4-byte length word, and to at
                    // least 0. Example: buffer 20, offset 8, stored size 100 gives min(100, 8) = 8
                    // bytes read.
                    size = Math.Max(0, Math.Min(size, aBuf.Length - aOffset - 4));
                    // The cast goes through Array so the runtime accepts the sbyte[] buffer where
                    // GetString needs byte[].
                    string text = AnsiEncoding.GetString((byte[])(Array)aBuf, aOffset + 4, size);
                    // Removes the terminator that encode writes, plus any further NULs inside the
                    // counted bytes.
                    return text.TrimEnd('\0');
                }
                case VT_LPWSTR:
                {
                    int chars = LittleEndian.getInt(aBuf, aOffset);
                    // The count is in characters, so the clamp halves the remaining bytes.
                    // Example: 9 bytes after the length word allow at most 4 characters.
                    chars = Math.Max(0, Math.Min(chars, (aBuf.Length - aOffset - 4) / 2));
                    string text = Encoding.Unicode.GetString((byte[])(Array)aBuf, aOffset + 4, chars * 2);
                    return text.TrimEnd('\0');
                }
                default:
                {
                    // aLength includes the 4-byte type word, so the value is aLength - 4 bytes,
                    // clamped to the buffer and to at least 0. Example: aLength 12 gives 8 raw
                    // bytes.
                    int length = Math.Max(0, Math.Min(aLength - 4, aBuf.Length - aOffset));
                    sbyte[] raw = new sbyte[length];
                    Array.Copy(aBuf, aOffset, raw, 0, length);
                    return raw;
                }
            }
        }

        /// <summary>The value's bytes, with the type word first when aWithType is set, padded to four bytes.</summary>
        public static sbyte[] encode(int aType, object aValue, bool aWithType)
        {
            byte[] value;
            switch (aType)
            {
                case VT_EMPTY:
                case VT_NULL:
                    // Only the type word, if requested, is written for these types.
                    value = new byte[0];
                    break;
                case VT_I2:
                    // Unboxing needs aValue to be exactly a short; a boxed int here throws
                    // InvalidCastException.
                    value = BitConverter.GetBytes((short)aValue);
                    break;
                case VT_I4:
                case VT_UI4:
                    value = BitConverter.GetBytes((int)aValue);
                    break;
                case VT_BOOL:
                    // True is stored as -1, which is every bit of the word set.
                    value = BitConverter.GetBytes((short)((bool)aValue ? -1 : 0));
                    break;
                case VT_FILETIME:
                    value = BitConverter.GetBytes(((DateTime)aValue).ToFileTimeUtc());
                    break;
                case VT_LPSTR:
                {
                    // The NUL is added before encoding so the byte count includes it. Example:
                    // "ab" gives 3 bytes and length word 3; the 7 bytes are then padded to 8.
                    byte[] text = AnsiEncoding.GetBytes((string)aValue + "\0");
                    value = counted(text, text.Length);
                    break;
                }
                case VT_LPWSTR:
                    // Here the length word counts characters including the terminator. Example:
                    // "ab" gives count 3 and 6 bytes; the 10 bytes are then padded to 12.
                    value = counted(Encoding.Unicode.GetBytes((string)aValue + "\0"), ((string)aValue).Length + 1);
                    break;
                default:
                    // Unknown types must be given as sbyte[], which mirrors what decode returns
                    // for them.
                    value = (byte[])(Array)(sbyte[])aValue;
                    break;
            }
            int head = aWithType ? 4 : 0;
            // Rounds the value up to a multiple of four. Example: 7 bytes take 8 and 0 bytes take
            // 0; the unused tail stays zero as padding.
            byte[] result = new byte[head + ((value.Length + 3) / 4) * 4];
            if (aWithType)
                LittleEndian.putInt(result, 0, aType);
            Buffer.BlockCopy(value, 0, result, head, value.Length);
            return (sbyte[])(Array)result;
        }

        /// <summary>Bytes taken by the encoded value.</summary>
        public static int getLength(int aType, object aValue, bool aWithType)
        {
            // Measures by building the full encoding, so the same casts and exceptions apply as in
            // encode.
            return encode(aType, aValue, aWithType).Length;
        }

        /// <summary>A length word (bytes for LPSTR, characters for LPWSTR) before the text.</summary>
        private static byte[] counted(byte[] data, int count)
        {
            // The length word comes first and the data follows at offset 4.
            byte[] result = new byte[4 + data.Length];
            LittleEndian.putInt(result, 0, count);
            Buffer.BlockCopy(data, 0, result, 4, data.Length);
            return result;
        }
    }
}
