/*
 * Holds error messages whose first four characters are a numeric code, with helpers that read that
 * code back and fill %N placeholders in a message from an argument array.
 */
using System;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
    class ErrorCodes
    {
        public const string setOffsetForPLex_not_fully_implemented = "0101: setOffsetForPLex not fully implemented";
        public const string setSizeForPLex_not_fully_implemented = "0102: setSizeForPLex not fully implemented";
        public const string aFC_out_of_BinTable_bounds = "0100: aFC out of BinTable bounds";
        public const string BX_STRUCT_SIZE_INVALID = "0106: BX struct size should be 12!";
        public const string Character_FKP_Offset_Out_Of_Range = "0104: CHPX SPRM Index is out of FKP range!";
        public const string CP_Ixdex_Invalid_or_Record_Corrupted = "0103: %1: %0 CP index is invalid, or %0 is corrupted";
        public const string FKP_Not_Initialized = "0105: Error adding a format entry to PAPX: FKP not initialized";

        /// <summary>
        /// Parses the first four characters as an integer, so "0106: BX struct size should be 12!"
        /// yields 106; a message shorter than four characters or with no numeric prefix throws.
        /// </summary>
        public static int getErrorCodeFromMessage(string aMessage)
        {
            string errorCodeAsString = aMessage.Substring(0, 4);
            return int.Parse(errorCodeAsString);
        }

        /// <summary>
        /// Copies the text between placeholders and replaces each %N with args[N]; with args
        /// {"A","B"}, the CP index message becomes "0103: B: A CP index is invalid, or A is
        /// corrupted".
        /// </summary>
        public static string FormatMessage(string format, string[] args)
        {
            try
            {
                StringBuilder message = new StringBuilder();

                int start = 0;
                int end = 0;

                while( start != -1 && start < format.Length)
                {
                    start = format.IndexOf("%", end);

                    if (start == -1 || start >= format.Length)
                    {
                        break;
                    }

                    message.Append(format.Substring(end, start-end));

                    // Reads only the single character after %, so the indexes 0 to 9 are the only
                    // ones expressible; a non-digit here makes int.Parse throw, and the method
                    // then returns an empty string.
                    string argIndex_Str = format.Substring(start+1, start+2-(start+1));
                    int argIndex = int.Parse(argIndex_Str);

                    // An index with no matching argument leaves the placeholder out of the result.
                    if (argIndex >= 0 && argIndex < args.Length)
                    {
                        message.Append(args[argIndex]);
                    }

                    // Resumes scanning just past the two-character placeholder.
                    end = start + 2;
                }

                // Adds any text after the last placeholder.
                if (end < format.Length)
                {
                    message.Append(format.Substring(end));
                }

                return message.ToString();

            }catch(Exception){}

            return "";            
        }
    }
}
