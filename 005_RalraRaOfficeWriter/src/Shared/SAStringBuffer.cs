using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// SAStringBuffer
    /// </summary>
    internal sealed class SAStringBuffer
    {
        #region Fields

        #region Private char[]

        private char[] m_Buffer;
        #endregion //Private char[]

        #region Private ints

        private int m_StringLength;
        #endregion //Private ints

        #endregion //Fields

        #region Properties

        #region external

        /// <summary>
        /// Length of the string held in this buffer
        /// </summary>
        public int Length
        {
            get { return(m_StringLength); }
        }

        #endregion

        #endregion //Properties

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aString"></param>
        public SAStringBuffer(String aString)
        {
            if (aString != null)
            {
                m_StringLength = aString.Length;
                int buflen = Math.Max(m_StringLength << 1, 16);
                m_Buffer = new char[buflen];
                RalraRa.OfficeWriter.Shared.SupportClass.GetCharsFromString
                    ( aString, 0, aString.Length, m_Buffer, 0 );
            }
        }

        /// <summary>
        /// Lower-cases this buffer's content.
        /// </summary>
        public void toLowerCase()
        {
            for (int i = 0; i < m_StringLength; i++) {
                m_Buffer[i] = (char) Char.ToLower(m_Buffer[i]);
            }
        }

        /// <summary>
        /// Lower-cases the characters of this buffer that are any of the given characters.
        /// </summary>
        /// <returns>true if any such character was found</returns>
        public bool toLowerCase(String anyOfThese)
        {
            if (anyOfThese == null) return false;

            bool valueFound = false;
            for (int i = 0; i < m_StringLength; i++) {
                if (anyOfThese.IndexOf(m_Buffer[i]) != -1) {
                    m_Buffer[i] = (char) Char.ToLower(m_Buffer[i]);
                    valueFound = true;
                }
            }
            return (valueFound);
        }

        /// <summary>
        /// Upper-cases this buffer's content.
        /// </summary>
        public void toUpperCase()
        {
            for (int i = 0; i < m_StringLength; i++) {
                m_Buffer[i] = (char) Char.ToUpper(m_Buffer[i]);
            }
        }

        /// <summary>
        /// Upper-cases the characters of this buffer that are any of the given characters.
        /// </summary>
        /// <returns>true if any such character was found</returns>
        public bool toUpperCase(String anyOfThese)
        {
            if (anyOfThese == null || anyOfThese.Length == 0) return false;

            bool valueFound = false;
            for (int i = 0; i < m_StringLength; i++) {
                if (anyOfThese.IndexOf(m_Buffer[i]) != -1) {
                    m_Buffer[i] = (char) Char.ToUpper(m_Buffer[i]);
                    valueFound = true;
                }
            }
            return (valueFound);
        }

        /// <summary>
        /// Capitalizes the first character of this buffer
        /// </summary>
        public void toFirstCap()
        {
            m_Buffer[0] = (char) Char.ToUpper(m_Buffer[0]);
        }

        /// <summary>
        /// Modifies this buffer to title case.
        /// </summary>
        public void toTitleCase()
        {
            bool firstCapital = true;
            for (int i = 0; i < m_StringLength; i++) {
                if (m_Buffer[i] == ' ' || m_Buffer[i] == '\'') {
                    firstCapital = true;
                } else if (firstCapital) {
                    firstCapital = false;
                    m_Buffer[i] = (char) Char.ToUpper(m_Buffer[i]);
                }
            }
        }

        /// <summary>
        /// Returns the position of the first occurrence of aStr in this buffer, searching from the beginning of the string
        /// </summary>
        /// <returns>the position, or -1 if not found</returns>
        public int indexOf(String aStr)
        {
            return indexOf(aStr, 0);
        }

        /// <summary>
        /// Returns the position of the first occurrence of aStr in this buffer, searching from aStartIndex
        /// </summary>
        /// <returns>the position, or -1 if not found</returns>
        public int indexOf(String aStr, int aStartIndex)
        {
            int i = aStartIndex;
            if (aStr == null || aStr.Length < 1 || m_StringLength < 1 || aStartIndex >= m_StringLength) return -1;

            char first  = aStr [0];
            int  max    = m_StringLength - aStr.Length;

            for (; i <= max; i++) {
                if (m_Buffer [i] != first) continue; // keep looping until we find first char

                // found first one, now look at the rest...
                int j = i + 1;
                int end = j + aStr.Length - 1;
                bool matched = true;

                for (int k = 1; j < end; k++) {
                    if (m_Buffer[j++] != aStr [k]) {
                        matched = false;            // didn't find it, so move by one...
                        break;
                    }
                }
                if (matched) return (i);            // found it, returned whole match!
            }
            return (-1);	    // didn't find it in entire buffer
        }

        /// <summary>
        /// Replaces all occurrences of aSrc in this buffer with aDestination, starting from the beginning of the string
        /// </summary>
        /// <returns></returns>
        public bool replace(String aSrc, String aDestination)
        {
            bool retVal = false;
            int matchLen = 0;
            if (aSrc == null || (matchLen = aSrc.Length) == 0) return false;

            int startPos = 0;
            while (startPos < m_StringLength && -1 != (startPos = indexOf(aSrc, startPos))) {
                retVal |= replace(startPos, matchLen, aDestination);
                if(aDestination != null) startPos += aDestination.Length;
            }

            return (retVal);
        }

        /// <summary>
        /// Replaces aLength bytes from the +aStartIndex+ position in this buffer with aDestination.
        /// </summary>
        /// <returns>false if the arguments are not within the range of this buffer</returns>
        public bool replace(int aStartIndex, int aLength, String aDestination)
        {
            if (aStartIndex < 0 || aLength < 0 || aStartIndex + aLength > m_StringLength) {
                return false;
            }

            int destLen = (aDestination == null ? 0 : aDestination.Length);
            int newLen = m_StringLength + destLen - aLength;

            if (newLen > m_Buffer.Length) {
                char[] newBuffer = new char[newLen << 1];
                Array.Copy(m_Buffer, 0, newBuffer, 0, m_StringLength);
                m_Buffer = newBuffer;
            }
            int src = aStartIndex + aLength;
            int len = (m_StringLength - src);
            int dest = aStartIndex + destLen;
            Array.Copy(m_Buffer, src, m_Buffer, dest, len);

            if (destLen > 0) {
                SupportClass.GetCharsFromString(aDestination, 0, destLen, m_Buffer, aStartIndex);
            }
            m_StringLength = newLen;

            return (true);
        }

        #region append/prepend to this stringbuffer

        /// <summary>
        /// Appends the supplied string.
        /// </summary>
        /// <param name="aStringToAppend">The string to append.</param>
        /// <returns></returns>
        public bool append(String aStringToAppend)
        {
            return (replace(m_StringLength, 0, aStringToAppend));
        }

        /// <summary>
        /// insert a string at the beginning of this object
        /// </summary>
        /// <param name="aStringToPrepend"></param>
        /// <returns></returns>
        public bool prepend(String aStringToPrepend)
        {
            return ( replace(0, 0, aStringToPrepend) );
        }

        #endregion append/prepend to this stringbuffer

        /// <summary>
        /// the buffer as a string
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            return (m_Buffer == null) ? null : new String(m_Buffer, 0, m_StringLength);
        }

        /// <summary>
        /// Assumes the buffer is purely a date format, which must have an even number of single quotes.
        /// Converts any string surrounded by single quotes into the same characters, each preceded by a backslash.
        /// </summary>
        public void EscapeQuotes()
        {
            bool inQuoteString = false;
            for (int i = 0; i < m_StringLength; i++) {
                if (m_Buffer[i] == '\'') {
                    inQuoteString = !inQuoteString;
                }
            }
            if (inQuoteString) {
                throw new WordWriter.SAException("Unmatched quote in \"" + this.ToString() + "\"");
            }

            for (int i = indexOf("'"); i != -1; i = indexOf("'")) {
                int i2 = indexOf("'", i + 1);
                int len = (i2 - i) + 1;

                int newLen = (len - 2) * 2;
                char [] rep = new char[newLen];
                int idx = i + 1;
                for (int k = 0; k < newLen; k += 2) {
                    rep[k] = '\\';
                    rep[k + 1] = m_Buffer[idx];
                    idx++;
                }
                replace(i, len, new String(rep));
            }
        }
    }
}
