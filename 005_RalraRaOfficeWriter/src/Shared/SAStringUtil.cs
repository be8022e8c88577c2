using System;
using System.Text;
using System.Globalization;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// String utility
    /// </summary>
    sealed class SAStringUtil
    {
        /// <summary>
        /// Decode special path sequences from Excel:
        /// 
        /// '0': The next 8 characters are a c:\ path that should be mapped to excel_find_name
        /// '1': The next 8 characters are a GUID network path relative to this VBA workbook
        /// '2': The next characters are a fully qualified UNC path
        /// '3': The next characters are a path relative to the root of the current drive
        /// '4': The next characters are an  relative pat
        /// '5': The next 3 characters are ignored - they should be the video driver number
        /// '6': The next 2 characters contain the drive letter followed by ':'
        /// '7': Like '1' but the path is not known (Not sure how to decode this)
        /// '8': The next characters are a fully qualified path to a workbook on this machine
        /// </summary>
        /// <param name="aString">Path being decoded</param>
        /// <returns>Returns the decoded path</returns>
        public static String decodeExcelPath(String aString)
        {
            // Null and empty input both give null, so callers cannot tell an empty path from a
            // missing one.
            if (String.IsNullOrEmpty(aString))
            {
                return null;
            }

            char[] chars = aString.ToCharArray();
            // The first character picks the form: 0 or 2 drops that character and returns the
            // rest, 1 goes on to the character-by-character decoding below, and anything else is
            // handled as a defined name.
            switch (chars[0])
            {
                case (char)0:
                case (char)2:
                    return aString.Substring(1);

                case (char)1:
                    break;

                default:
                    // define name
                    int beg = aString.IndexOf ('\x0003');
                    // A 0x03 marker splits a defined name into its prefix and a quoted tail, so
                    // "Book\x0003Name" becomes "Book|'Name'".
                    if (beg != -1)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append ( aString.Substring (0,beg) );
                        sb.Append ( "|'" );
                        sb.Append ( aString.Substring (beg+1) );
                        sb.Append ( "'" );

                        return sb.ToString();
                    }

                    // A defined name without the 0x03 marker is returned unchanged.
                    return aString;
            }

            // The platform separator is used, so the result depends on the host operating system.
            String lDirSep = System.IO.Path.DirectorySeparatorChar.ToString();

            StringBuilder decoded = new StringBuilder();
            // Decoding starts at index 1 because index 0 held the form selector checked above.
            for (int i = 1; i < chars.Length; i++)
            {
                switch (chars[i])
                {
                    // These control characters add nothing to the path and are dropped.
                    case '\x0006': // video driver
                    case '\x0007':
                    case '\x0008':
                        break;

                    case '\x0001': // drive
                        // The drive marker uses the next character as well; if the marker is the
                        // last character, reading it runs past the end of the array.
                        i++;
                        // An '@' after the drive marker stands for a network root and gives two
                        // separators instead of a drive letter.
                        if (chars[i] == '@')  //\x0040
                        {
                            decoded.Append (lDirSep).Append(lDirSep);
                        }
                        else
                        {
                            // A drive letter becomes "X:" plus a separator, so "\x0001C" gives
                            // "C:\" on Windows.
                            decoded.Append(chars[i]).Append(':');
                            decoded.Append(lDirSep);
                        }
                        break;

                    case '\x0002': // absolute
                        decoded.Append(lDirSep);
                        break;

                    case '\x0003': // UNC
                        decoded.Append(lDirSep);
                        break;

                    case '\x0004': // relative
                        // Each relative marker adds one parent step, so two in a row give
                        // "..\..\".
                        decoded.Append("..").Append(lDirSep);
                        break;

                    case '\x0005':
                        // Skips the character after 0x05 as well, so two characters are consumed
                        // in total.
                        i++; // skip next char
                        break;

                    default:
                        decoded.Append(chars[i]);
                        break;
                }
            }

            // Flip directory separators to [ ] brackets
            StringBuilder flipped = new StringBuilder();
            // The last path segment is wrapped in brackets: "C:\dir\Book.xls" becomes
            // "C:\dir\[Book.xls]".
            String dSep = decoded.ToString();
            if (dSep.IndexOf(lDirSep) == -1)
            {
                // With no platform separator present, '/' is tried next, so forward-slash paths
                // are bracketed the same way.
                if (dSep.IndexOf('/') != -1)
                {
                    int lastIdx = dSep.LastIndexOf("/");
                    flipped.Append(dSep.Substring(0, lastIdx + 1));
                    flipped.Append('[');
                    flipped.Append(dSep.Substring(lastIdx + 1));
                    flipped.Append(']');
                }
                else
                {
                    // With no separator of either kind, the whole result is bracketed, for example
                    // "Book.xls" becomes "[Book.xls]".
                    flipped.Append('[').Append(dSep).Append(']');
                }
            }
            else
            {
                int lastIdx = dSep.LastIndexOf(lDirSep);
                flipped.Append(dSep.Substring(0, lastIdx + 1));
                flipped.Append('[');
                flipped.Append(dSep.Substring(lastIdx + 1));
                flipped.Append(']');
            }

            return flipped.ToString();
        }

        /// <summary>
        /// Decodes a path from Excel's special path encodings, in the same way as decodeExcelPath:
        /// 
        /// '0': The next 8 characters are a c:\ path that should be mapped to excel_find_name
        /// '1': The next 8 characters are a GUID network path relative to this VBA workbook
        /// '2': The next characters are a fully qualified UNC path
        /// '3': The next characters are a path relative to the root of the current drive
        /// '4': The next characters are an  relative pat
        /// '5': The next 3 characters are ignored - they should be the video driver number
        /// '6': The next 2 characters contain the drive letter followed by ':'
        /// '7': Like '1' but the path is not known (Not sure how to decode this)
        /// '8': The next characters are a fully qualified path to a workbook on this machine
        /// </summary>
        /// <param name="aString">Path being decoded</param>
        /// <returns>Returns the decoded path</returns>
        public static String encodeExcelPath(String aString)
        {
            // The body matches decodeExcelPath step for step, so both return the same result for
            // the same input.
            if (String.IsNullOrEmpty(aString))
            {
                return null;
            }

            char[] chars = aString.ToCharArray();
            switch (chars[0])
            {
                case (char)0:
                case (char)2:
                    return aString.Substring(1);

                case (char)1:
                    break;

                default:
                    // define name
                    int beg = aString.IndexOf ('\x0003');
                    if (beg != -1)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append ( aString.Substring (0,beg) );
                        sb.Append ( "|'" );
                        sb.Append ( aString.Substring (beg+1) );
                        sb.Append ( "'" );

                        return sb.ToString();
                    }

                    return aString;
            }

            String lDirSep = System.IO.Path.DirectorySeparatorChar.ToString();

            StringBuilder decoded = new StringBuilder();
            for (int i = 1; i < chars.Length; i++)
            {
                switch (chars[i])
                {
                    case '\x0006': // video driver
                    case '\x0007':
                    case '\x0008':
                        break;

                    case '\x0001': // drive
                        i++;
                        if (chars[i] == '@')  //\x0040
                        {
                            decoded.Append (lDirSep).Append(lDirSep);
                        }
                        else
                        {
                            decoded.Append(chars[i]).Append(':');
                            decoded.Append(lDirSep);
                        }
                        break;

                    case '\x0002': // absolute
                        decoded.Append(lDirSep);
                        break;

                    case '\x0003': // UNC
                        decoded.Append(lDirSep);
                        break;

                    case '\x0004': // relative
                        decoded.Append("..").Append(lDirSep);
                        break;

                    case '\x0005':
                        i++; // skip next char
                        break;

                    default:
                        decoded.Append(chars[i]);
                        break;
                }
            }

            // Flip directory separators to [ ] brackets
            StringBuilder flipped = new StringBuilder();
            String dSep = decoded.ToString();
            if (dSep.IndexOf(lDirSep) == -1)
            {
                if (dSep.IndexOf('/') != -1)
                {
                    int lastIdx = dSep.LastIndexOf("/");
                    flipped.Append(dSep.Substring(0, lastIdx + 1));
                    flipped.Append('[');
                    flipped.Append(dSep.Substring(lastIdx + 1));
                    flipped.Append(']');
                }
                else
                {
                    flipped.Append('[').Append(dSep).Append(']');
                }
            }
            else
            {
                int lastIdx = dSep.LastIndexOf(lDirSep);
                flipped.Append(dSep.Substring(0, lastIdx + 1));
                flipped.Append('[');
                flipped.Append(dSep.Substring(lastIdx + 1));
                flipped.Append(']');
            }

            return flipped.ToString();
        }

        /// <summary>
        /// Replaces all occurences of the portion of a string.
        /// </summary>
        /// <param name="aSrc">Source to replace from.</param>
        /// <param name="aRemove">Element(s) to match and remove for the replacment</param>
        /// <param name="aInsert">Element(s) to insert for inserted</param>
        /// <returns>A new string with replacements</returns>
        public static String replaceAllOccurencesInString(String aSrc, String aRemove, String aInsert)
        {
            int idxBeginning = 0;
            int removeIndex = 0;
            StringBuilder newString = null;
            int removeLength = aRemove.Length;

            // The search resumes after each match, so inserted text is never searched again; an
            // empty aRemove matches at the same index forever and never ends.
            while ((removeIndex = aSrc.IndexOf(aRemove, idxBeginning)) != -1)
            {
                // The builder is created only on the first match, so a string with no match is
                // returned as the same instance.
                if (newString == null)
                {
                    newString = new StringBuilder();
                }
                newString.Append(aSrc.Substring(idxBeginning, removeIndex - idxBeginning));
                newString.Append(aInsert);
                // The next search starts past the removed text; for "aaa" with "aa" only the first
                // pair is replaced.
                idxBeginning = removeIndex + removeLength;
            }

            if (newString == null) // Nothing found
            {
                return aSrc;
            }
            newString.Append(aSrc.Substring(idxBeginning));
            return newString.ToString();
        }

        /// <summary>
        /// Replaces first occurences of the portion of a string.
        /// </summary>
        /// <param name="aSrc">Source to replace from.</param>
        /// <param name="aRemove">Element(s) to match and remove for the replacment</param>
        /// <param name="aInsert">Element(s) to insert for inserted</param>
        /// <returns>A new string with one replacement</returns>
        public static String replaceFirstOccurenceInString(String aSrc, String aRemove, String aInsert)
        {
            int idxBeginning = 0;
            int removeIndex = 0;
            StringBuilder newString = null;
            int removeLength = aRemove.Length;

            // Only the first match is replaced and the rest of the string is copied as it is.
            if ((removeIndex = aSrc.IndexOf(aRemove, idxBeginning)) != -1)
            {
                newString = new StringBuilder();
                newString.Append(aSrc.Substring(idxBeginning, removeIndex - idxBeginning));
                newString.Append(aInsert);
                idxBeginning = removeIndex + removeLength;
            }

            if (newString == null) // Nothing found
            {
                return aSrc;
            }
            newString.Append(aSrc.Substring(idxBeginning));
            return newString.ToString();
        }

        /// <summary>
        /// Capitalizes the first letter of the string
        /// </summary>
        /// <param name="aString">any string</param>
        /// <returns>String with first letter capitalized</returns>
        public static string toFirstCap(string aString)
        {
            // An empty string is returned as it is; a null string throws here.
            if (aString.Length > 0)
            {
                // ToUpper uses the current culture, so the result can depend on the thread
                // culture.
                return aString.Substring(0, 1).ToUpper() +
                       aString.Substring(1, aString.Length - 1);
            }
            return aString;
        }

        public static String[] split(String aString, String regex)
        {
            SupportClass.Tokenizer st = new SupportClass.Tokenizer(aString, regex);
            // The array is sized from the token count taken before reading, so the loop fills
            // exactly that many slots.
            int count = st.Count;
            String[] array = new String[count];
            int ptr = 0;
            while (st.HasMoreTokens())
            {
                array[ptr] = st.NextToken();
                ptr++;
            }
            return array;
        }

        /// <summary>
        /// The purpose of the decode functions in the library is to take data already encoded in a particular representation
        /// and convert it to a collection of 8-bit data for storage in the stream. 
        /// <p>
        /// This function takes the data encoded to 8-bits (1-byte) and repackages it in a
        /// format that can be shoved into the stream. For example, this method may used to create the stream data for a Unicode string,
        /// where all the characters fit within the 8-bits of a byte.
        /// </summary>
        /// <param name="aStr">Encoded to 1-byte data to convert to a byte array in a collection.  Characters in the string must fit
        /// within the 8-bits of a byte.
        /// </param>
        /// <returns>A byte array containing the byte-wise (8-bit) format.</returns>
        public static sbyte[] decodeTo1SByte(String aStr)
        {
            sbyte[] buf = new sbyte[aStr.Length];
            for (int i = 0; i < buf.Length; ++i)
            {
                // Only the low byte of each char is kept, so a char above 0xFF loses its high byte
                // without error.
                buf[i] = (sbyte)(aStr[i] & 0xff);
            }
            return buf;
        }

        /// <summary>
        /// The purpose of the decode functions in the library is to take data already encoded in a particular representation
        /// and convert it to a collection of 8-bit data for storage in the stream. 
        /// <p>
        /// This function takes the data encoded to 8-bits (1-byte) and repackages it in a
        /// format that can be shoved into the stream. For example, this method may used to create the stream data for a Unicode string,
        /// where all the characters fit within the 8-bits of a byte.
        /// </summary>
        /// <param name="aStr">Encoded to 1-byte data to convert to a byte array in a collection.  Characters in the string must fit
        /// within the 8-bits of a byte.
        /// </param>
        /// <returns>A byte array containing the byte-wise (8-bit) format.</returns>
        public static byte[] decodeTo1Byte(String aStr)
        {
            byte[] buf = new byte[aStr.Length];
            for (int i = 0; i < buf.Length; ++i)
            {
                buf[i] = (byte)(aStr[i] & 0xff);
            }
            return buf;
        }

        public static void decodeTo1Byte(System.IO.Stream aOut, String aStr, int aOffset, int aLength)
        {
            for (int i = 0; i < aLength; ++i)
            {
                // Writes aLength bytes starting at aOffset; the range must fit inside aStr or the
                // indexer throws.
                aOut.WriteByte((byte)(aStr[i + aOffset] & 0xff));
            }
            return;
        }

        public static void decodeTo1Byte(System.IO.Stream aOut, char[] aChars, int aOffset, int aLength)
        {
            for (int i = 0; i < aLength; ++i)
            {
                aOut.WriteByte((byte)(aChars[i + aOffset] & 0xff));
            }
            return;
        }

        /// <summary>
        /// The purpose of the decode functions in the library is to take data already encoded in a particular representation
        /// and convert it to a collection of 8-bit data for storage in the stream. 
        /// <p>
        /// This function takes the data encoded to 8-bits (1-byte) and repackages it in a
        /// format that can be shoved into the stream. For example, this method may used to create the stream data for a Unicode string,
        /// where all the characters fit within the 8-bits of a byte.
        /// </summary>
        /// <param name="aStr">Encoded to 1-byte data to convert to a byte array in a collection.  Characters in the string must fit
        /// within the 8-bits of a byte.
        /// </param>
        /// <param name="aThrow">Mode to determine behavior if the input string is ineligble for 1-byte representation.  If true,
        /// a RuntimeException will be thrown.  Otherwise a lossy conversion results</param>
        /// <returns>A byte array containing the byte-wise (8-bit) format.</returns>
        public static sbyte[] decodeTo1Byte(String aStr, bool aThrow)
        {
            sbyte[] buf = new sbyte[aStr.Length];
            for (int i = 0; i < buf.Length; ++i)
            {
                char c = aStr[i];
                // The check runs only when aThrow is true; otherwise the high byte is dropped, as
                // in the other overloads.
                if (aThrow && ((c & unchecked((int) 0xff00)) > 0))
                {
                    throw new SARuntimeException("High byte non-zero");
                }
                buf[i] = (sbyte)(c & (char)0xff);
            }
            return buf;
        }

        /// <summary>
        /// The purpose of the decode functions in the library is to take data already encoded in a particular representation
        /// and convert it to a collection of 8-bit data for storage in the stream. 
        /// <p>
        /// This function takes the data encoded to bytes in Little-Endian format and repackages it in a
        /// format that can be shoved into the stream.
        /// 
        /// </summary>
        /// <param name="aStr">Encoded string whose raw data is to be pulled and reconstructed into a collection of bytes
        /// </param>
        /// <returns>Output collection of bytes from the provided</returns>
        public static sbyte[] decodeTo2SByteLE(String aStr)
        {
            sbyte[] buf = new sbyte[aStr.Length * 2];
            char[] chars = aStr.ToCharArray();
            for (int i = 0; i < chars.Length; ++i)
            {
                // Little-endian order puts the low byte first: 'A' (0x0041) becomes 0x41, 0x00.
                buf[i*2] = (sbyte) ((chars[i]) & 0xff);
                buf[i*2+1] = (sbyte)((chars[i] >> 8) & 0xff);
            }
            return buf;
        }

        /// <summary>
        /// The purpose of the decode functions in the library is to take data already encoded in a particular representation
        /// and convert it to a collection of 8-bit data for storage in the stream. 
        /// <p>
        /// This function takes the data encoded to bytes in Little-Endian format and repackages it in a
        /// format that can be shoved into the stream.
        /// 
        /// </summary>
        /// <param name="aStr">Encoded string whose raw data is to be pulled and reconstructed into a collection of bytes
        /// </param>
        /// <returns>Output collection of bytes from the provided</returns>
        public static byte[] decodeTo2ByteLE(String aStr)
        {
            byte[] buf = new byte[aStr.Length * 2];
            char[] chars = aStr.ToCharArray();
            for (int i = 0; i < chars.Length; ++i)
            {
                buf[i*2] = (byte) ((chars[i]) & 0xff);
                buf[i*2+1] = (byte)((chars[i] >> 8) & 0xff);
            }
            return buf;
        }

        public static void decodeTo2ByteLE(System.IO.Stream aOut, String aStr, int aOffset, int aLength)
        {
            for (int i = 0; i < aLength; ++i)
            {
                char c = aStr[i + aOffset];
                // Each char writes two bytes, so the stream grows by 2 * aLength bytes.
                aOut.WriteByte((byte)(c & 0xff));
                aOut.WriteByte((byte)((c >> 8) & 0xff));
            }
            return;
        }

        public static void decodeTo2ByteLE(System.IO.Stream aOut, char[] aChars, int aOffset, int aLength)
        {
            for (int i = 0; i < aLength; ++i)
            {
                char c = aChars[i + aOffset];
                aOut.WriteByte((byte)(c & 0xff));
                aOut.WriteByte((byte)((c >> 8) & 0xff));
            }
            return;
        }

        /// <summary>
        /// The purpose of the encode functions in the library is to take data pulled from the stream as a collection of 8-bit data 
        /// (bytes) and represent it back to the human end user semantically.   This function takes collection of bytes pulled out of
        /// the stream and reconstructs the data using an encoding known to the library.
        /// </summary>
        /// <param name="aBuf">the byte array from the stream which needs to be encoded
        /// </param>
        /// <returns>a string which in an 'encoded' Unicode value  representing the provided data.
        /// </returns>
        public static String encodeFrom1Byte(sbyte[] aBuf)
        {
            return encodeFrom1Byte(aBuf, 0, aBuf.Length);
        }
        
        /// <summary>
        /// The purpose of the encode functions in the library is to take data pulled from the stream as a collection of 8-bit data 
        /// (bytes) and represent it back to the human end user semantically.   This function takes collection of bytes pulled out of
        /// the stream and reconstructs the data using an encoding known to the library.
        /// </summary>
        /// <param name="aBuf">The collection of bytes to use for decoding.  The first 8-bits of the data in each position will be encoded</param>
        /// <param name="aOffset">The position in the array to begin the deconstruction</param>
        /// <param name="aLength">The number of consecutive bytes to encode</param>
        /// <returns>a string which in an 'encoded' Unicode value  representing the provided data.
        /// </returns>
        public static String encodeFrom1Byte(sbyte[] aBuf, int aOffset, int aLength)
        {
            StringBuilder sb = new StringBuilder(aLength);
            for (int i = 0; i < aLength; ++i)
            {
                sb.Append ((char)(aBuf[i + aOffset] & 0xff));
            }
            return sb.ToString();
        }

		/// <summary>
		/// Optimized that returns a character array from one byte-wise (8-bit) elements.
		/// </summary>
		/// <param name="aBuf">the byte array from the stream which needs to be encoded
		/// </param>
        /// <param name="aOffset">The position in the array to begin the deconstruction
		/// </param>
        /// <param name="aLength">The number of consecutive bytes to encode
		/// </param>
		/// <returns>a character array from one byte-wise (8-bit) elements.
		/// </returns>
        public static char[] encodeFrom1ByteToCharArray(sbyte[] aBuf, int aOffset, int aLength)
        {
            char[] c = new char[aLength];
            for (int i = 0; i < aLength; ++i)
            {
                c[i] = (char)(aBuf[i + aOffset] & 0xff);
            }
            return c;
        }

        /// <summary>
        /// The purpose of the encode functions in the library is to take data pulled from the stream as a collection of 8-bit data 
        /// (bytes) and represent it back to the human end user semantically.   This function takes collection of bytes pulled out of
        /// the stream and reconstructs the data using an encoding known to the library.
        /// </summary>
        /// <param name="aBuf">the byte array from the stream which needs to be encoded
        /// </param>
        /// <returns>a string which in an 'encoded' Unicode value  representing the provided data.
        /// </returns>
        public static String encodeFrom2ByteLE(sbyte[] aBuf)
        {
            return encodeFrom2ByteLE(aBuf, 0, aBuf.Length);
        }
        
        /// <summary>
        /// The purpose of the encode functions in the library is to take data pulled from the stream as a collection of 8-bit data 
        /// (bytes) and represent it back to the human end user semantically.   This function takes collection of bytes pulled out of
        /// the stream and reconstructs the data using an encoding known to the library.
        /// </summary>
        /// <param name="aBuf">The collection of bytes to use for decoding</param>
        /// <param name="aOffset">The position in the array to begin the deconstruction</param>
        /// <param name="aLength">The number of consecutive bytes to encode</param>
        /// <returns>a string which in an 'encoded' Unicode value  representing the provided data.
        /// The collection of bytes.length must be 1/2 the length requested as this function will consume two bytes at a time,
        /// representing them all as one 16-bit character.
        /// </returns>
        public static String encodeFrom2ByteLE(sbyte[] aBuf, int aOffset, int aLength)
        {
            // aLength counts bytes, so the result has aLength / 2 chars.
            StringBuilder sb = new StringBuilder(aLength / 2);
            // An odd aLength reads one byte past the range on the last pass.
            for (int i = 0; i < aLength; i+=2)
            {
                // Each pair is combined low byte first: 0x41, 0x00 gives 'A'.
                sb.Append ((char)((aBuf[i + aOffset] & 0xff) | ((aBuf[i + 1+ aOffset] & 0xff) << 8)));
            }
            return sb.ToString(); 
        }

		/// <summary>
		/// Optimized that decodes into a character array
		/// </summary>
		/// <param name="aBuf">the byte array from the stream which needs to be encoded
		/// </param>
        /// <param name="aOffset">The position in the array to begin the deconstruction
		/// </param>
        /// <param name="aLength">The number of consecutive bytes to encode
		/// </param>
		/// <returns>a character array from two-byte (16-bit little-endian) elements.
		/// </returns>
        public static char[] encodeFrom2ByteLEToCharArray(sbyte[] aBuf, int aOffset, int aLength)
        {
            char[] c = new char[aLength / 2];
            // The i + 1 < aLength check drops a trailing odd byte instead of reading past the
            // range.
            for (int i = 0; i + 1 < aLength; i += 2)
            {
                c[i / 2] = (char)((aBuf[i + aOffset] & 0xff) | ((aBuf[i + 1 + aOffset] & 0xff) << 8));
            }
            return c;
        }

        
        /// <summary>
        /// This function evaluates a string to see if it contains data outside the low-byte runtime
        /// </summary>
        /// <param name="aStr">String to evaluate</param>
        /// <returns>
        /// <p>true all characters are in the 0x00xx byte area
        /// <p>false otherwise.
        /// </returns>
        public static bool canCompress(String aStr)
        {
            for (int i = 0; i < aStr.Length; ++i)
            {
                // Any bit in the high byte means the char needs two bytes, so one such char rules
                // out 1-byte storage.
                if ((aStr[i] & 0xff00) > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This function evaluates a array of characters to see if it contains data outside the low-byte runtime
        /// </summary>
        /// <param name="aChars">Characters to evaluate</param>
        /// <returns>true if the data can be represented with a lower-8-bits 
        /// </returns>
        public static bool canCompress(char[] aChars, int aOffset, int aLength)
        {
            for (int i = 0; i < aLength; ++i)
            {
                if ((aChars[i+aOffset] & 0xff00) > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This function evaluates a string to see if it contains data outside the low-byte runtime
        /// </summary>
        /// <param name="aStr">String to evaluate</param>
        /// <returns>
        /// <p>true all characters are in the 0x00xx byte area
        /// <p>false otherwise.
        /// </returns>
        public static bool canCompress(String aStr, int aOffset, int aLength)
        {
            for (int i = 0; i < aLength; ++i)
            {
                if ((aStr[i + aOffset] & 0xff00) > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// HTML-encodes a string
        /// </summary>
        /// <returns>a string which has been HTML encoded</returns>
        public static String htmlEncode(String aStr)
        {
            int length = aStr.Length;
            StringBuilder sb = new StringBuilder(length);
            for (int i = 0; i < length; ++i)
            {
                char c = aStr[i];
                // '&' is escaped along with the other characters one at a time, so existing
                // entities get escaped twice ("&amp;" becomes "&amp;amp;").
                if (c == '"')
                {
                    sb.Append("&quot;");
                }
                else if (c == '&')
                {
                    sb.Append("&amp;");
                }
                else if (c == '<')
                {
                    sb.Append("&lt;");
                }
                else if (c == '>')
                {
                    sb.Append("&gt;");
                }
                else if (c > 127 ||
                         char.GetUnicodeCategory(c) == UnicodeCategory.Control)
                {
                    // The numeric reference is written with a closing ';', so 'é' becomes
                    // "&#233;".
                    sb.Append("&#" + (int) c + ";");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Trim Null Termination
        /// </summary>
        /// <returns>a trimmed string</returns>
        public static String trimNullTermination(String val)
        {
            // Strings shorter than two chars are returned whole, so one char is never removed even
            // if it is a terminator.
            if (val.Length < 2)
            {
                return val;
            }
            // The last char is dropped whatever it is; the code does not check that it is a null
            // char.
            return val.Substring(0, (val.Length - 1));
        }
    }
}
