/*
 * Splits the text of one document field marker into tokens and turns them into public settings:
 * the data source and column reference, case and ordinal switches, text to put before and after
 * the value, and the date and number formats. The constructor drives all of it. It pulls
 * whitespace-separated tokens through NextToken() until a token begins with an m_EndOfField
 * character, hands the field reference to parseFieldMarker, and maps later backslash switches onto
 * fields. parseFieldMarker splits off a parenthesized modifier list, read keyword by keyword by
 * parseModifierPart, and passes the rest to parseNamePart, which divides it at mSeparator into
 * source and column parts checked by the checkLegal methods. The tokenizer state (chars,
 * currentPos, delimiters, mTempToken) is consumed as it goes, so each instance parses one marker.
 */
using System;
using System.Text;

using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// FieldMarkerTokenizer breaks a unparsed DataMarker string into its component pieces.
    /// </summary>
    internal sealed class FieldMarkerTokenizer
    {
        #region Constants & Readonly & Static
        private const string m_MaskString = " \t\n\r\f\u0013";
        /// <summary>
        /// Becomes the active set in NextToken() once a token opens with a quote. It leaves out the
        /// space, and its presence also tells NextToken() that quoted text must be joined up to its
        /// closing quote.
        /// </summary>
        private const string m_MaskStringNoSpace = "\t\n\r\f";
        /// <summary>
        /// A token whose first character is either of these ends the constructor's loop, so nothing
        /// after it is read as part of the marker.
        /// </summary>
        private const string m_EndOfField = "\u0014\u0015";
        /// <summary>
        /// Any of these characters opens or closes quoted text in NextToken(), and all of them are
        /// trimmed from both ends of a quoted token.
        /// </summary>
        private const string m_Quotes = "\"\u201C\u201D\u0093\u0094";
        /// <summary>
        /// Characters refused inside a bracketed source or column name: brackets delimit such names
        /// and parentheses delimit the modifier list.
        /// </summary>
        private static readonly char[] ILEGAL_SQL_NAME_CHARS = new char[] { '[', ']', '(', ')' };
        /// <summary>
        /// Names and number references must be shorter than this, so 127 characters is the longest
        /// accepted.
        /// </summary>
        private const int MAX_NAME_LENGTH = 128;

        // Legal modifiers within parentheses.
        private const string MOD_UPPERCASE = "uppercase";
        /// <summary>
        /// These keywords, like MOD_UPPERCASE, are compared by StartsWith against a lower-cased
        /// copy of the modifier list, so they match whatever case the marker uses.
        /// </summary>
        private const string MOD_LOWERCASE = "lowercase";
        private const string MOD_OPTIONAL = "optional";
        private const string MOD_FIELDNAME = "fieldname";
        /// <summary>
        /// May be followed by "(option,width,height)", which parseModifierPart reads into
        /// mImgOption, mImgWidth and mImgHeight.
        /// </summary>
        private const string MOD_IMAGE = "image";

        // Image size options.
        public const int OPTION_NATURAL = 0;
        /// <summary>
        /// Codes for the first image argument. parseModifierPart stores that argument in mImgOption
        /// as a plain integer and does not check it against these values.
        /// </summary>
        public const int OPTION_LOCK = 1;
        public const int OPTION_ASPECT = 2;
        public const int OPTION_SMALLER = 3;

        /// <summary>
        /// Column names may contain dots and source names may not. Both must begin with a letter
        /// from LEGAL_FIRST_CHAR.
        /// </summary>
        private const string LEGAL_COLUMN_NAME_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890_.";
        private const string LEGAL_SOURCE_NAME_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890_";
        private const string LEGAL_FIRST_CHAR = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// Set only by an Ordinal switch that comes after \*, and exposed through IsOrdinal.
        /// </summary>
        private readonly bool m_Ordinal;
        /// <summary>
        /// Character that divides the data source part from the column part in parseNamePart.
        /// </summary>
        private readonly char mSeparator;
        private readonly int separatorPosition;
        #endregion //Constants & Readonly & Static
        #region Variables
        /// <summary>
        /// identify the data source this field belongs to.
        /// </summary>
        private string m_DataSource;

        /// <summary>
        /// the field name when data source is a datatable or data set.
        /// </summary>
        public string m_FieldName;

        /// <summary>
        /// the following various flags are stored initialized to default from the datamarker string.
        /// </summary>
        public readonly bool m_FirstCapital = false;

        /// <summary>
        /// Date format after DateFormat has turned it into .NET custom format syntax; it stays null
        /// when the marker has no \@ switch.
        /// </summary>
        public readonly string m_DateFormat;
        /// <summary>
        /// Set by DateFormat when it replaces a lower-case am/pm or a/p designator and m_UpperCase
        /// is not already set.
        /// </summary>
        public bool m_DateLowerCase = false;
        /// <summary>
        /// True after a \* switch, \b text, \f text or a lower-case time designator. A number
        /// format or a parenthesized modifier list on its own does not set it.
        /// </summary>
        private bool m_HasModifiers = false;
        public bool m_IsImage;
        public bool m_LowerCase;
        /// <summary>
        /// Read position inside the modifier string. It carries over between parseModifierPart
        /// calls, and parseFieldMarker resets it to 0 before the loop.
        /// </summary>
        private int m_ModIdx;
        /// <summary>
        /// Number format token exactly as written after \#, with no conversion.
        /// </summary>
        public readonly string m_NumberFormat;
        public bool m_Optional;
        /// <summary>
        /// Date token as written, kept before DateFormat converts it.
        /// </summary>
        public string m_OriginalDateFormat = null;
        public string m_OriginalNumberFormat = null;
        public int m_Position = -1;
        /// <summary>
        /// m_RomanLower and m_RomanUpper are set by the case-sensitive switches roman and ROMAN
        /// respectively.
        /// </summary>
        private bool m_RomanLower = false;
        private bool m_RomanUpper = false;

        /// <summary>
        /// Token read straight after \f. Quoted text keeps its inner spaces and loses its quotes.
        /// </summary>
        public readonly string m_TextAfter;

        /// <summary>
        /// Token read straight after \b, with the same quoting rules as m_TextAfter.
        /// </summary>
        public readonly string m_TextBefore;
        /// <summary>
        /// Set by the Caps switch.
        /// </summary>
        public readonly bool m_TitleCase;

        /// <summary>
        /// Set by the Upper switch or the uppercase modifier. The uppercase and lowercase modifiers
        /// clear each other, but the Upper and Lower switches do not.
        /// </summary>
        public bool m_UpperCase;
        /// <summary>
        /// Set by the fieldname modifier.
        /// </summary>
        public bool m_UseFieldName;
        /// <summary>
        /// Starts true and changes only when the name part names a source, so markers such as "#3"
        /// or "Amount" leave it true with mDSNFld empty and mDSNIdx 0.
        /// </summary>
        public bool mIsOrdinalDSN = true;

        #region mData...Fld

        /// <summary>
        /// Source reference: the name with its $ and brackets removed, or "#n" for a source chosen
        /// by position.
        /// </summary>
        public string mDSNFld;

        /// <summary>
        /// Number parsed from mDSNFld when the source is chosen by position.
        /// </summary>
        public int mDSNIdx;

        /// <summary>
        /// mImgHeight, mImgOption and mImgWidth come from image(option,width,height) and stay 0
        /// when no arguments are given.
        /// </summary>
        public int mImgHeight;

        public int mImgOption;

        public int mImgWidth;
        /// <summary>
        /// True when the column is chosen by "#n". It is also true for a short "$source" reference,
        /// which selects column #1.
        /// </summary>
        public bool mIsOrdinalFld;
        /// <summary>
        /// Column reference: "#n", the text inside brackets, or a plain column name.
        /// </summary>
        public string mSrcPositionFld;

        public int mSrcPositionIdx;
        /// <summary>
        /// Remainder of a "\*Word" token, held back so that the next NextToken() call returns
        /// "Word" after "\*".
        /// </summary>
        private string mTempToken;

        #endregion //mData...Fld
        #endregion //Variables
        #region Fields

        #region Private ints

        /// <summary>
        /// Delimiter set last passed to NextToken(string). HasMoreTokens peeks with it, so after
        /// quoted text has been read the peek uses m_Quotes instead of the whitespace set.
        /// </summary>
        private string delimiters;
        #endregion //Private ints

        #region Private chars

        /// <summary>
        /// Marker text that all tokenizing methods index through currentPos.
        /// </summary>
        private readonly char[] chars;
        #endregion //Private chars

        #region bools

        /// <summary>
        /// Always true here, so a delimiter at the cursor is returned as its own one-character
        /// token instead of being skipped.
        /// </summary>
        private readonly bool includeDelims;
        #endregion //bools

        #region Private longs

        /// <summary>
        /// Index of the next unread character; it equals chars.Length once the marker has been used
        /// up.
        /// </summary>
        private long currentPos;
        #endregion //Private longs

        #region Private strings

        /// <summary>
        /// Last token built. The HasMoreTokens peek overwrites it and does not restore it.
        /// </summary>
        private string currentToken;
        #endregion //Private strings
        #endregion //Fields

        /// <summary>
        /// Constructs a fieldmarkertokenizer that breaks up the aUnparsedMarker string on default delimiters (" tn\r\f" and the field-begin mark).
        /// </summary>
        /// <param name="aUnparsedMarker">FieldMarker string to tokenize.</param>
        /// <param name="aSeparator">Separator between data source and column.</param>
        internal FieldMarkerTokenizer(string aUnparsedMarker, char aSeparator)
        {
            // Starting delimiter set. NextToken() still chooses m_MaskString for itself on each
            // call.
            delimiters = m_MaskString;
            chars = aUnparsedMarker.ToCharArray();
            includeDelims = true;
            mSeparator = aSeparator;

            // The first token is passed over and FieldName reads the token after it as the field
            // reference. For the tokens "X Orders.Total(optional)", "X" is skipped and
            // "Orders.Total(optional)" is parsed.
            bool firstToken = true;
            // Stays true once \* appears, so every later Upper, Lower, FirstCap, Caps, roman,
            // ROMAN or Ordinal token counts as a switch, while the same words before any \* are
            // ignored.
            bool inMod = false;
            for (string aToken = NextToken();
                aToken != null && m_EndOfField.IndexOf(aToken[0]) == -1;
                aToken = NextToken())
            {
                if (firstToken)
                {
                    firstToken = false;
                    m_FieldName = FieldName;
                    // Runs before any switch is read and replaces m_FieldName with the name part
                    // without its modifier list.
                    parseFieldMarker(m_FieldName);
                }
                else if (aToken.Equals("\\*"))
                {
                    inMod = true;
                }
                else if (inMod && aToken.Equals("Upper"))
                {
                    m_UpperCase = true;
                }
                else if (inMod && aToken.Equals("Lower"))
                {
                    m_LowerCase = true;
                }
                else if (inMod && aToken.Equals("FirstCap"))
                {
                    m_FirstCapital = true;
                }
                else if (inMod && aToken.Equals("Caps"))
                {
                    m_TitleCase = true;
                }
                else if (inMod && aToken.Equals("roman"))
                {
                    m_RomanLower = true;
                }
                else if (inMod && aToken.Equals("ROMAN"))
                {
                    m_RomanUpper = true;
                }
                else if (inMod && (aToken.Equals("Ordinal") || aToken.Equals(@"\*Ordinal")))
                {
                    m_Ordinal = true;
                }
                else if (aToken.Equals("\\b"))
                {
                    // \b and \f each use up the next token as literal text, so that token is never
                    // tested as a switch.
                    m_TextBefore = NextToken();
                }
                else if (aToken.Equals("\\f"))
                {
                    m_TextAfter = NextToken();
                }
                else if (aToken.Equals("\\@"))
                {
                    // DateFormat checks m_UpperCase, so only an Upper switch or uppercase modifier
                    // that comes before \@ stops m_DateLowerCase from being set.
                    m_DateFormat = DateFormat;
                }
                else if (aToken.Equals("\\#"))
                {
                    m_NumberFormat = NumberFormat;
                }
            }

            // Found by searching the raw string, apart from the tokenizer position.
            separatorPosition = aUnparsedMarker.IndexOf('\u0014');

            // Adds the switches and surrounding text to any flag DateFormat may already have set.
            m_HasModifiers |= inMod;
            m_HasModifiers |= (m_TextBefore != null);
            m_HasModifiers |= (m_TextAfter != null);
        }

        /// <summary>
        /// Reading this property uses up a token, so it is read once, right after \#.
        /// </summary>
        private string NumberFormat
        {
            get
            {
                m_OriginalNumberFormat = NextToken();
                return m_OriginalNumberFormat;
            }
        }

        /// <summary>
        /// Like NumberFormat, each read uses up the next token.
        /// </summary>
        private string FieldName
        {
            get
            {
                return NextToken();
			}
        }

        /// <summary>
        /// Converts the token after \@ to .NET syntax. For example, "DD/MM/YYYY h:mm am/pm" becomes
        /// "dd/MM/yyyy h:mm tt" with m_DateLowerCase set.
        /// </summary>
        private string DateFormat
        {
            get
            {
                string field = NextToken();
                m_OriginalDateFormat = field;

                // .NET takes a lone letter such as "d" as a standard format specifier; the %
                // prefix makes it a one-letter custom pattern instead.
                if (field == @"d")
                    field = @"%d";
                if (field == "M")
                    field = "%M";
                if (field == @"h")
                    field = "%h";
                if (field == @"H")
                    field = "%H";
                if (field == "m")
                    field = "%m";

                // D, Y and S are lowered because .NET wants dd, yyyy and ss. M is left alone
                // because M means month and m means minute.
                SAStringBuffer fieldFormat = new SAStringBuffer(field);
                fieldFormat.toLowerCase("DYS");
                // Upper-case designators become tt without setting any flag. Only the lower-case
                // forms ask for a lower-cased result.
                fieldFormat.replace("AM/PM", "tt");
                bool foundVal = fieldFormat.replace("am/pm", "tt");
                if (foundVal && !m_UpperCase)
                {
                    m_DateLowerCase = true;
                    m_HasModifiers = true;
                }
                // Handles the one-letter designators in the same way, upper-case first.
                fieldFormat.replace("A/P", "tt");
                foundVal = fieldFormat.replace("a/p", "tt");
                if (foundVal && !m_UpperCase)
                {
                    m_DateLowerCase = true;
                    m_HasModifiers = true;
                }
                // Turns quoted literal text into escaped characters so .NET prints them as
                // written; "d 'de' MMMM" becomes "d \d\e MMMM". An odd number of quotes throws
                // SAException.
                fieldFormat.EscapeQuotes();
                return fieldFormat.ToString();
            }
        }

        public bool IsOrdinal
        {
            get { return m_Ordinal; }
        }

        public int SeparatorPosition
        {
            get { return separatorPosition; }
        }

        /// <summary>
        /// Checks if an marker has more tokens available.
        /// </summary>
        /// <returns>true if available; false otherwise.</returns>
        private bool HasMoreTokens()
        {
            // Take snapshot of current state
            long tempPos = currentPos;
            // Peeks by reading a token. The finally block puts currentPos back on every path, so
            // the peek moves no position.
            try
            {
                // Try to guess next token
                if (NextToken(delimiters) == null)
                {
                    currentPos = tempPos;
                    return false;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Didn't find any more tokens.
                return false;
            }
            finally
            {
                // Reset snapshot - it shouldn't change state...
                currentPos = tempPos;
            }
            return true;
        }

        /// <summary>
        /// Returns the next available token in the marker string.
        /// </summary>
        /// <returns>this fields next available character token</returns>
        private string NextToken(string delims)
        {
            // Records the set so that a later HasMoreTokens peeks with the same delimiters.
            delimiters = delims;
            // Null at the end of the text is what finally ends every token loop.
            if (currentPos == chars.Length)
            {
                return null;
            }

            // A delimiter at the cursor comes back alone; "a b" gives "a", " " and "b" over three
            // calls.
            if (Array.IndexOf(delims.ToCharArray(), chars[ currentPos ]) != -1 && includeDelims)
            {
                currentToken = "" + chars[currentPos++];
                return currentToken;
            }
            // The cursor is on a non-delimiter here, so nextToken collects the run that starts at
            // it.
            return nextToken(delims.ToCharArray());
        }

        /// <summary>
        /// Returns the next token from the string and checks it for delimiters.
        /// </summary>
        /// <returns>returns its char equivalent</returns>
        private string nextToken(char[] delims)
        {
            currentToken = "";
            long oldPos = currentPos;

            // Skips a run of delimiters. If the run reaches the end, the cursor is restored and
            // null is returned. Reached through NextToken(string), the cursor is never on a
            // delimiter, so this loop does not advance.
            while (Array.IndexOf(delims, chars[ currentPos ]) != -1)
            {
                if (++currentPos == chars.Length)
                {
                    currentPos = oldPos;
                    return null;
                }
            }
            // The run is over.
            // Something other than a delimiter...
            while (Array.IndexOf(delims, chars[ currentPos ]) == -1)
            {
                // Builds the token up to the next delimiter, which stays at currentPos for the
                // following call.
                currentToken += chars[ currentPos ];		// Accumulate...
                // Stops at the end of the text without reading past it.
                if (++currentPos == chars.Length)
                {
                    break;
                }
            }
            return currentToken;
        }

        /// <summary>
        /// Get the next available token stripped of any whitespace (use caution when parsing separators)
        /// </summary>
        /// <returns>the next legal token</returns>
        private string NextToken()
        {
            // The local set restarts as whitespace on every call, so quoted mode lasts for only
            // one returned token.
            string delim = m_MaskString;
            // Loops past the one-character whitespace tokens and returns null once HasMoreTokens
            // finds nothing more.
            while (HasMoreTokens())
            {
                string token = null;
                // A held-back remainder of a split switch token is returned before anything new is
                // read.
                if (mTempToken == null)
                {
                    token = NextToken(delim);
                }
                else
                {
                    token = mTempToken;
                    mTempToken = null;
                }

                // "\*Upper" is returned as "\*" now and "Upper" on the next call. A bare "\*" is
                // only two characters long and passes through unchanged.
                if (token.Length > 2 && token.StartsWith(@"\*"))
                {
                    mTempToken = token.Substring(2);
                    token = @"\*";
                }
                // A leading quote switches to quoted mode for this token.
                if (m_Quotes.IndexOf(token[0]) != -1)
                {
                    delim = m_MaskStringNoSpace;
                }

                // Whitespace tokens fail this test and the loop goes on. Quote characters are not
                // in either delimiter set, so a quoted token always passes.
                if (delim.IndexOf(token[0]) == -1)
                {
                    // For the text "Dear Mr. " in quotes, the first read gives the opening quote
                    // plus Dear. NextToken(m_Quotes) then collects " Mr. " up to the closing
                    // quote, and the second call returns that closing quote itself.
                    if (delim == m_MaskStringNoSpace)
                    {
                        // Quoted text runs on to its closing quote, spaces and switches within it
                        // included; the quotes themselves are not part of the token.
                        if (token.Length == 1 || m_Quotes.IndexOf(token[token.Length - 1]) == -1)
                            token += NextToken(m_Quotes) + NextToken(m_Quotes);
                        // Trim removes every leading and trailing quote character, so a token that
                        // is already closed, such as "Dear" in quotes, becomes Dear with no
                        // further reads.
                        token = token.Trim(m_Quotes.ToCharArray());
                    }
                    return token;
                }
            }
            return null;
        }

        #region Parse

        /// <summary>
        /// Parse the fieldname and modifier into its parts.
        /// </summary>
        /// <param name="aFieldMarker">Fieldmarker</param>
        private void parseFieldMarker(string aFieldMarker)
        {
            // The catch also wraps the SAExceptions thrown by the methods called here, so every
            // message starts with the full marker text.
            try
            {
                string strModifierPart = null;
                string strNamePart = null;

                // Splits only at the first "(", so nested image arguments stay in the modifier
                // part. "Photo(image(2,100,50))" gives the name "Photo" and the modifiers
                // "(image(2,100,50))".
                int iParen = aFieldMarker.IndexOf("(");
                if (iParen == -1)
                {
                    // no modifier part
                    strModifierPart = "()";
                    // "()" lets the checks and the loop below run unchanged. It reduces to "," and
                    // the loop ends at once.
                    strNamePart = aFieldMarker;
                }
                else
                {
                    // split into modifier part and name part.
                    strModifierPart = aFieldMarker.Substring(iParen);
                    strModifierPart = strModifierPart.Trim();

                    strNamePart = aFieldMarker.Substring(0, iParen);
                    strNamePart = strNamePart.Trim();
                }

                // first parse modifier part. Start by making sure that it looks valid
                iParen = strModifierPart.IndexOf("(");
                if (0 != iParen)
                {
                    string msg = "Internal Error: no ) in modifier part of datamarker <" + aFieldMarker + ">";
                    throw new SAException(msg);
                }

                // The last ')' must be the final character, so "Name(optional)x" is rejected.
                int iEnd = strModifierPart.LastIndexOf(')');
                if (iEnd != strModifierPart.Length - 1)
                {
                    string msg = "Cannot find closing ) in modifier part of datamarker <" + aFieldMarker + ">";
                    throw new SAException(msg);
                }

                // make it a string the form of <,param>  we use <,stuff> so that we can put a comma at the
                // end to make parsing easier. We can always depend on having a simgle char at the end
                // So make sure entire string is lower case
                strModifierPart = strModifierPart.Substring(1, iEnd - 1);
                // "(Uppercase,Optional)" becomes ",uppercase,optional". The leading comma lets
                // parseModifierPart read every keyword as a comma followed by a keyword.
                strModifierPart = "," + strModifierPart.ToLower();

                // should have separated modifier part from name part
                m_ModIdx = 0;
                int len = strModifierPart.Length;
                // Each call reads one comma and keyword, and the loop stops when parseModifierPart
                // returns false.
                while (parseModifierPart(strModifierPart, len))
                {
                    ;
                }
                // Overwrites the raw token stored by the constructor with the name alone.
                m_FieldName = strNamePart;
                parseNamePart(strNamePart);
            }
            catch (Exception ex)
            {
                string msg = "Error parsing datamarker <" + aFieldMarker + ">:\n" + ex.Message;
                throw new SAException(msg);
            }
        }

        /// <summary>
        /// Parse the modifier part (the part inside the parentheses)
        /// </summary>
        /// <param name="strModifierPart"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private bool parseModifierPart(string strModifierPart, int len)
        {
            // Stops when at most one character is left, so "," from "()" ends at once and a single
            // trailing comma is accepted.
            if ((m_ModIdx + 1) >= len)
            {
                return false;
            }

            // Every keyword must be preceded by a comma. ",uppercase optional" fails on the second
            // call because the cursor is on 'o'.
            if (',' != strModifierPart[m_ModIdx])
            {
                string msg = "Invalid keyword or other invalid characters encountered at position " +
                    m_ModIdx + ": <" + strModifierPart + ">";
                throw new SAException(msg);
            }
            ++m_ModIdx;

            while ((m_ModIdx < len) && char.IsWhiteSpace(strModifierPart[m_ModIdx]))
            {
                ++m_ModIdx;
            }

            // A comma followed only by whitespace has no keyword and is refused.
            if (m_ModIdx == len)
            {
                string msg = "Keyword missing or empty in modifer at position " +
                    m_ModIdx + ": <" + strModifierPart + ">";
                throw new SAException(msg);
            }

            // Keywords are matched as prefixes, and uppercase and lowercase reset each other, so
            // the last of the two wins.
            if (strModifierPart.Substring(m_ModIdx).StartsWith(MOD_UPPERCASE))
            {
                m_UpperCase = true;
                m_LowerCase = false;
                m_ModIdx += MOD_UPPERCASE.Length;
            }
            else if (strModifierPart.Substring(m_ModIdx).StartsWith(MOD_LOWERCASE))
            {
                m_UpperCase = false;
                m_LowerCase = true;
                m_ModIdx += MOD_LOWERCASE.Length;
            }
            else if (strModifierPart.Substring(m_ModIdx).StartsWith(MOD_OPTIONAL))
            {
                m_Optional = true;
                m_ModIdx += MOD_OPTIONAL.Length;
            }
            else if (strModifierPart.Substring(m_ModIdx).StartsWith(MOD_FIELDNAME))
            {
                m_UseFieldName = true;
                m_ModIdx += MOD_FIELDNAME.Length;
            }
            else if (strModifierPart.Substring(m_ModIdx).StartsWith(MOD_IMAGE))
            {
                m_IsImage = true;
                m_ModIdx += MOD_IMAGE.Length;

                // Looks for the next '(' after the keyword. Without one, the image fields keep
                // their values, which are 0 unless set earlier.
                int iParam = strModifierPart.IndexOf('(', m_ModIdx);
                if (iParam != -1)
                {
                    int iParamEnd = strModifierPart.IndexOf(')', iParam);
                    if (iParamEnd == -1)
                    {
                        throw new SAException("Unable to find closing parentheses for image modifier: <" +
                            strModifierPart + ">");
                    }

                    // Empty parentheses give a difference of 1 and keep the default values.
                    if (iParamEnd - iParam > 1)
                    {
                        // "image(2,100,50)" gives sub ",2,100,50". The tokenizer's Count must be
                        // exactly 3 before any argument is read.
                        string sub = ',' + strModifierPart.Substring(iParam + 1, iParamEnd - (iParam + 1));
                        SupportClass.Tokenizer parmTokenizer = new SupportClass.Tokenizer(sub, ",");
                        string[] thisParam = new string[parmTokenizer.Count];
                        if (thisParam.Length != 3)
                        {
                            throw new SAException("The image modifier requires three arguments: <" + strModifierPart + ">");
                        }
                        for (int p = 0; p < thisParam.Length; p++)
                        {
                            thisParam[p] = parmTokenizer.NextToken();
                        }
                        try
                        {
                            // Stored in order as option, width and height. An OverflowException is
                            // not caught here and is wrapped by parseFieldMarker.
                            mImgOption = int.Parse(thisParam[0].Trim());
                            mImgWidth = int.Parse(thisParam[1].Trim());
                            mImgHeight = int.Parse(thisParam[2].Trim());
                        }
                        catch (FormatException)
                        {
                            throw new SAException("The image modifier arguments contain an invalid number: <" + strModifierPart + ">");
                        }
                    }
                    // The cursor resumes after the closing parenthesis so that the next comma can
                    // be found.
                    m_ModIdx = iParamEnd + 1;
                }
            }
            else
            {
                string msg = "Unknown or unsupported keyword found in modifer at position " +
                    m_ModIdx + ": <" + strModifierPart + ">";
                throw new SAException(msg);
            }

            // Trailing whitespace is skipped so the next call sees the comma directly.
            while ((m_ModIdx < len) && char.IsWhiteSpace(strModifierPart[m_ModIdx]))
            {
                ++m_ModIdx;
            }

            return true;
        }

        /// <summary>
        /// Parses the name part (what gets entered in)
        /// </summary>
        /// <param name="aNamePart"></param>
        /// <returns></returns>
        private void parseNamePart(string aNamePart)
        {
            // DataSource.ColumnName
            //   DataSource means: [datasourcename] | $#number | $string (no internal dots)
            //   DataSourceName is a legal source name.
            //   put the source name in mDSNFld
            // #number
            //   colPos is a legal number_prefix.   (where number_prefix is '#' followed by a number)
            //   put the full thing in mSrcPositionFld
            //   put the number in mSrcPositionIdx
            // [stuff]
            //   must have a matching [ and ].
            //   put stuff as is in mSrcPositionFld

            int iBracket = aNamePart.IndexOf('[');
            // Only the first '[', the first ']' and the first separator are considered.
            int iEndBracket = aNamePart.IndexOf(']');
            int iDot = aNamePart.IndexOf(mSeparator);

            // "[Sales.Total]" has its separator inside the brackets and is treated as a short
            // form. In "Orders.[Unit.Price]" the separator comes before the bracket, so the long
            // form splits there.
            if ((iBracket != -1) && (iEndBracket != -1) && (iDot > iBracket) && (iDot < iEndBracket))
            {
                // we found a separator dot but it was inside of the brackets of a "[stuff]" colname.
                // trick it into not finding the separator.
                iDot = -1;
            }

            if (-1 == iDot)
            {
                // no dot
                parseNamePartShortForm(aNamePart);
            }
            else
            {
                // there is a dot
                parseNamePartLongForm(aNamePart, iDot);
            }
        }

        private void parseNamePartShortForm(string strNamePart)
        {
            // "#3" selects column 3 with no source named.
            if (strNamePart.StartsWith("#"))
            {
                // "#number" - we are reffering to a column - DataSouce replaced with ""
                mDSNFld = "";
                mIsOrdinalFld = true;
                mSrcPositionFld = strNamePart;
                mSrcPositionIdx = checkLegalNumberReference(mSrcPositionFld);
            }
            else if (strNamePart.StartsWith("$"))
            {
                // "$stuff" - this is the DataSourceField
                if (strNamePart.StartsWith("$#"))
                {
                    // DataSourcePosition
                    mIsOrdinalDSN = true;
                    // "$#2" keeps "#2" in mDSNFld and stores 2 in mDSNIdx.
                    mDSNFld = strNamePart.Substring(1);
                    mDSNIdx = checkLegalNumberReference(mDSNFld);
                }
                else
                {
                    // DataSourceName
                    mIsOrdinalDSN = false;
                    // "$Orders" is checked as a plain source name, and "$[Open Orders]" becomes
                    // "Open Orders" under the looser SQL check.
                    mDSNFld = strNamePart.Substring(1);
                    if (mDSNFld.StartsWith("[") && mDSNFld.EndsWith("]"))
                    {
                        mDSNFld = mDSNFld.Substring(1, mDSNFld.Length - 2);
                        checkLegalSQLSourceName(mDSNFld);
                    }
                    else
                    {
                        checkLegalSourceName(mDSNFld);
                    }
                }

                // A reference that names only a source selects its first column.
                mIsOrdinalFld = true;
                mSrcPositionFld = "#1";
                mSrcPositionIdx = 1;
            }
            else if (strNamePart.StartsWith("["))
            {
                // "[...]" this is a ColumnName
                if (!strNamePart.EndsWith("]"))
                {
                    // A column reference that opens with '[' must also end with ']'.
                    string msg = "Did not find closing ']' character in bracketed column reference of <" +
                        strNamePart + ">";
                    throw new SAException(msg);
                }

                mDSNFld = "";
                mIsOrdinalFld = false;
                // Removes both brackets: "[Unit Price]" gives "Unit Price".
                mSrcPositionFld = strNamePart.Substring(1, (strNamePart.Length - 1) - 1);
                checkLegalSQLColumnName(mSrcPositionFld);
            }
            else
            {
                // otherwise
                mDSNFld = "";
                mIsOrdinalFld = false;
                // A plain column name must pass the letter, digit, underscore and dot check.
                mSrcPositionFld = strNamePart;
                checkLegalColumnName(mSrcPositionFld);
            }
        }

        private void parseNamePartLongForm(string strNamePart, int iDot)
        {
            // left or right part of the string
            string strLeft = strNamePart.Substring(0, iDot).Trim();
            // Both sides are trimmed, so spaces around the separator are allowed.
            string strRight = strNamePart.Substring(iDot + 1).Trim();

            // handle the left part
            if (strLeft.StartsWith("#"))
            {
                // "#2.Name" selects the source by position and keeps "#2" in mDSNFld.
                mIsOrdinalDSN = true;
                mDSNFld = strLeft;
                mDSNIdx = checkLegalNumberReference(mDSNFld);
            }
            else if (strNamePart.StartsWith("$"))
            {
                // "$stuff" - this is the DataSourceField
                if (strNamePart.StartsWith("$#"))
                {
                    // DataSourcePosition
                    mIsOrdinalDSN = true;
                    mDSNFld = strLeft.Substring(1);
                    mDSNIdx = checkLegalNumberReference(mDSNFld);
                }
                else
                {
                    // DataSourceName
                    mIsOrdinalDSN = false;;
                    mDSNFld = strLeft.Substring(1);

                    if (mDSNFld.StartsWith("[") && mDSNFld.EndsWith("]"))
                    {
                        mDSNFld = mDSNFld.Substring(1, mDSNFld.Length - 2);
                        checkLegalSQLSourceName(mDSNFld);
                    }
                    else
                    {
                        checkLegalSourceName(mDSNFld);
                    }
                }
            }
            else
            {
                // Without $, the left side is read as a source name, either plain or bracketed.
                mIsOrdinalDSN = false;
                mDSNFld = strLeft;
                if (mDSNFld.StartsWith("[") && mDSNFld.EndsWith("]"))
                {
                    mDSNFld = mDSNFld.Substring(1, mDSNFld.Length - 2);
                    checkLegalSQLSourceName(mDSNFld);
                }
                else
                {
                    checkLegalSourceName(mDSNFld);
                }
            }

            // handle the right part
            if (strRight.StartsWith("#"))
            {
                // The right side follows the same column rules as the short form: "#n", "[...]" or
                // a plain name.
                mIsOrdinalFld = true;
                mSrcPositionFld = strRight;
                mSrcPositionIdx = checkLegalNumberReference(mSrcPositionFld);
            }
            else if (strRight.StartsWith("["))
            {
                if (!strRight.EndsWith("]"))
                {
                    string msg = "Did not find closing ']' character in bracketed column reference of <" +
                        strRight + ">";
                    throw new SAException(msg);
                }

                mIsOrdinalFld = false;
                mSrcPositionFld = strRight.Substring(1, (strRight.Length - 1) - 1);
                checkLegalSQLColumnName(mSrcPositionFld);
            }
            else
            {
                mIsOrdinalFld = false;
                mSrcPositionFld = strRight;
                checkLegalColumnName(mSrcPositionFld);
            }
        }

        #endregion Parse

        #region legalChecks

        private static int checkLegalNumberReference(string strName)
        {
            string msg;
            // Needs "#" followed by 1 to 126 more characters.
            if (strName == null || (strName.Length <= 1) || (strName.Length >= MAX_NAME_LENGTH) || !strName.StartsWith("#"))
            {
                msg = "Datamarker string has an illegal or garbled numeric format: <" + strName + ">";
                throw new SAException(msg);
            }

            int n = -1;
            try
            {
                // Any parse failure of the remainder is rethrown as SAException.
                n = int.Parse(strName.Substring(1));
            }
            catch (Exception)
            {
                msg = "Datamarker string has an illegal or garbled numeric part: <" + strName + ">";
                throw new SAException(msg);
            }

            // Only 1 to 65535 is accepted, so "#0" and negative numbers are refused.
            if (n <= 0 || n > 0xFFFF)
            {
                msg = "Numeric part of datamarker string is out of range: <" + strName + ">";
                throw new SAException(msg);
            }

            return n;
        }

        private static void checkLegalSourceName(string strName)
        {
            // The first character must be a letter, and MiscUtils.FindFirstNotIn must return -1
            // against the letters, digits and underscore allowed in source names.
            if ((strName != null) && (strName.Length > 0) && (strName.Length < MAX_NAME_LENGTH) &&
                (-1 != LEGAL_FIRST_CHAR.IndexOf(strName[0])) &&
                (-1 == MiscUtils.FindFirstNotIn(strName, LEGAL_SOURCE_NAME_CHARS)))
            {
                return;
            }
            string msg = "Datamarker string has an illegal or garbled source name: <" + strName + ">";
            throw new SAException(msg);
        }

        private static void checkLegalSQLSourceName(string strName)
        {
            // Inside brackets any characters except the four in ILEGAL_SQL_NAME_CHARS are allowed,
            // spaces included.
            if ((strName != null) && (strName.Length > 0) && (strName.Length < MAX_NAME_LENGTH) &&
                (-1 == strName.IndexOfAny(ILEGAL_SQL_NAME_CHARS)))
            {
                return;
            }
            string msg = "Datamarker string has an illegal or garbled source name: <" + strName + ">";
            throw new SAException(msg);
        }

        private static void checkLegalColumnName(string strName)
        {
            // Same as checkLegalSourceName except that dots are also allowed.
            if ((strName != null) && (strName.Length > 0) && (strName.Length < MAX_NAME_LENGTH) &&
                (-1 != LEGAL_FIRST_CHAR.IndexOf(strName[0])) &&
                (-1 == MiscUtils.FindFirstNotIn(strName, LEGAL_COLUMN_NAME_CHARS)))
            {
                return;
            }
            string msg = "Datamarker string has an illegal or garbled column name: <" + strName + ">";
            throw new SAException(msg);
        }

        private static void checkLegalSQLColumnName(string strName)
        {
            // Same test as checkLegalSQLSourceName, with a column-specific message.
            if ((strName != null) && (strName.Length > 0) && (strName.Length < MAX_NAME_LENGTH) &&
                (-1 == strName.IndexOfAny(ILEGAL_SQL_NAME_CHARS)))
            {
                return;
            }

            string msg = "Datamarker string has what appears to be an illegal or garbled SQL column name: <" + strName + ">";
            throw new SAException(msg);
        }

        #endregion legalChecks

        /// <summary>
        /// True if the datamarker using this tokenizer does not consist of only its fieldname
        /// </summary>
        /// <returns>true if there are modifiers and/or text before/after; false if not.</returns>
        public bool hasModifiers()
        {
            return m_HasModifiers;
        }

        /// <summary>
        /// Prepares this datamarker for printing.  Used mainly for debugging.
        /// </summary>
        /// <returns>string containing the information about this field.</returns>
        public override string ToString()
        {
            // Writes a tab-indented line only for the values that are set, then ends with a blank
            // line.
            StringBuilder toReturn = new StringBuilder();

            #region datasource
            if (m_DataSource != null)
            {
                toReturn.Append("\tDataSource: ");
                toReturn.Append(m_DataSource);
                toReturn.Append("\n");
            }
            #endregion

            #region fieldname
            if (m_FieldName != null)
            {
                toReturn.Append("\tFieldName: ");
                toReturn.Append(m_FieldName);
                toReturn.Append("\n");
            }

            #endregion

            toReturn.Append("\n");

            return (toReturn.ToString());
        }
    }
}
