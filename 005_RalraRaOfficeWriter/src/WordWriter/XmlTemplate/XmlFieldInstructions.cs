/*
 * Collects one Word field instruction as a list of tokens that alternate between whitespace and
 * text, and answers queries about them. AppendString, AppendXml and Append feed pieces in document
 * order to the current token. When that token refuses a piece or ends, it is added to the list and
 * SwitchCurrentToken starts a token of the other kind. EndInstructions must come last, because it
 * flushes the final token and clears currentToken. GetSwitch, GetText and GetCaseType then scan
 * only the InstructionText tokens.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Globalization;
using System;
using System.Collections;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlFieldInstructions : IReadOnlyXmlFieldInstructions
    {
        private readonly CultureInfo culture;
        private readonly List<InstructionToken> instructionTokens;
        private readonly FieldType type;
        /// <summary>
        /// It starts true to match the InstructionWhitespace the constructor creates, and each
        /// switch flips it.
        /// </summary>
        private bool currentIsWhitespace;
        private InstructionToken currentToken;
        /// <summary>
        /// The drawing found in a merge field's instructions, or null; a later drawing replaces an
        /// earlier one.
        /// </summary>
        private InstructionDrawing image;

        public XmlFieldInstructions(FieldType type, CultureInfo culture)
        {
            instructionTokens = new List<InstructionToken>();
            currentToken = new InstructionWhitespace();
            this.type = type;
            this.currentIsWhitespace = true;
            this.culture = culture;
        }

        public int TokenCount
        {
            get { return instructionTokens.Count; }
        }

        public InstructionDrawing Image
        {
            get { return image; }
        }

        /// <summary>
        /// Yields the text token right after each text token equal to switchString; whitespace
        /// tokens are passed over because they are not InstructionText. For MERGEFIELD Name \*
        /// Upper, GetSwitch("\\*") yields Upper. Any text token after the match is yielded, even
        /// another switch.
        /// </summary>
        public IEnumerable<IReadOnlyInstructionText> GetSwitch(string switchString)
        {
            bool takeOne = false;

            foreach (InstructionToken token in instructionTokens)
            {
                InstructionText t = token as InstructionText;
                if (t != null)
                {
                    if (t.IsSwitch && t.VisibleText == switchString)
                    {
                        takeOne = true;
                        continue;
                    }
                    if (takeOne)
                    {
                        yield return t;
                        takeOne = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only exists to satisfy IReadOnlyXmlFieldInstructions.
        /// </summary>
        /// <param name="index">Index of the text to retrieve, indexed by default up to but not including the switches</param>
        /// <returns>Desired text or null if they index goes past the end</returns>
        public IReadOnlyInstructionText GetText(int index)
        {
            // Every InstructionText token is counted, switches and their arguments included, so
            // for MERGEFIELD Name \* Upper index 1 is Name and index 3 is Upper.
            int currentCount = 0;

            foreach (InstructionToken token in instructionTokens)
            {
                InstructionText t = token as InstructionText;
                if (t != null)
                {
                    if (currentCount == index)
                    {
                        return t;
                    }

                    ++currentCount;
                }
            }

            return null;
        }

        public string GetText()
        {
            StringBuilder builder = new StringBuilder();

            foreach (InstructionToken token in instructionTokens)
            {
                InstructionText t = token as InstructionText;
                if (t != null)
                {
                    // Each text token is preceded by a space, so the result starts with a space,
                    // as in " MERGEFIELD Name".
                    builder.Append(" ");
                    builder.Append(t.VisibleText);
                }
            }

            return builder.ToString();
        }

        public FieldCaseType GetCaseType()
        {
            // Only the first recognised argument counts. Unrecognised ones such as MERGEFORMAT are
            // passed over and the search goes on, and if none is recognised the result is
            // NotSpecified.
            foreach (IReadOnlyInstructionText text in GetSwitch("\\*"))
            {
                switch (text.VisibleText.ToLower())
                {
                    case "upper":
                        return FieldCaseType.Upper;
                    case "lower":
                        return FieldCaseType.Lower;
                    case "firstcap":
                        return FieldCaseType.FirstCap;

                    case "caps":
                        return FieldCaseType.TitleCase;
                }
            }

            return FieldCaseType.NotSpecified;
        }

        public void Write(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            foreach (InstructionToken token in instructionTokens)
            {
                token.Write(writer, binaryDataStorage);
            }
        }

        /// <summary>
        /// Determines the type of instruction to be executed
        /// </summary>
        /// <param name="instruction">the contents of an instruction</param>
        /// <returns>The type of the instruction (use it for error checking purposes)</returns>
        public static FieldType GetFieldType(string instruction)
        {
            // Matching ignores case, so MergeField and MERGEFIELD agree; any other word, including
            // an empty string, gives Ignore.
            instruction = instruction.ToLower();
            switch (instruction)
            {
                case "mergefield":
                    return FieldType.MergeField;
                case "next":
                    return FieldType.Next;
                case "if":
                    return FieldType.If;
            }
            return FieldType.Ignore;
        }

        public void AppendString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            string remains = text;
            while (true)
            {
                // The loop treats a null result as all text taken with the token still open, an
                // empty result as the token complete at the end of the text, and anything else as
                // leftover text for a token of the other kind.
                remains = currentToken.Append(remains);
                if (remains == null)
                {
                    break;
                }

                if (remains.Length == 0)
                {
                    instructionTokens.Add(currentToken);
                    SwitchCurrentToken();
                    break;
                }

                // A token without contents is not kept, but the switch still happens so the
                // leftover text goes to the other kind.
                if (currentToken.HasContents)
                {
                    instructionTokens.Add(currentToken);
                }
                SwitchCurrentToken();
            }
        }

        public void EndInstructions()
        {
            if (currentToken.HasContents)
            {
                instructionTokens.Add(currentToken);
            }
            // After this no append may follow, because currentToken is null.
            currentToken = null;
        }

        protected void SwitchCurrentToken()
        {
            currentIsWhitespace = !currentIsWhitespace;
            if (currentIsWhitespace)
            {
                currentToken = new InstructionWhitespace();
            }
            else
            {
                currentToken = new InstructionText(type, culture);
            }
        }

        public void AppendXml(XmlProcessingReader reader)
        {
            if (!currentToken.AppendXml(reader))
            {
                // A drawing in a merge field that arrives while in whitespace, and not right after
                // a switch, becomes the field's image. The check reads the last list entry, so at
                // least one token must already be in the list.
                if (currentIsWhitespace && type == FieldType.MergeField && reader.Name == "w:drawing" && !instructionTokens[instructionTokens.Count - 1].IsSwitch)
                {
                    // Split here so we get the whitespace token followed by the drawing token
                    instructionTokens.Add(currentToken);
                    SwitchCurrentToken();
                    // The text token created just before is added with no text of its own,
                    // standing where the drawing was; the drawing is kept only in image.
                    image = new InstructionDrawing(reader);
                    // And to continue the process
                    instructionTokens.Add(currentToken);
                    SwitchCurrentToken();
                }
                else
                {
                    instructionTokens.Add(currentToken);
                    SwitchCurrentToken();
                    // Otherwise the finished token is stored and the element goes to a fresh token
                    // of the other kind, as Append does for blocks.
                    currentToken.AppendXml(reader);
                }
            }
        }

        public void Append(XmlBlock block)
        {
            if (!currentToken.AppendBlock(block))
            {
                instructionTokens.Add(currentToken);
                SwitchCurrentToken();
                currentToken.AppendBlock(block);
            }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (InstructionToken token in instructionTokens)
            {
                builder.Append(token.ToString());
            }
            return builder.ToString();
        }

        /// <summary>
        /// Matches a word character other than underscore that has no such character before it,
        /// which is the first character of each word; because underscore is excluded, "a_b" has two
        /// word starts.
        /// </summary>
        private static readonly Regex capRegex = new Regex("(?<![\\w-[_]])[\\w-[_]]");
        public static string UpdateCase(string unformattedString, ref FieldCaseType type)
        {
            switch (type)
            {
                case FieldCaseType.Lower:
                    // ToLower and ToUpper use the current culture, not the culture the field was
                    // built with.
                    return unformattedString.ToLower();
                case FieldCaseType.Upper:
                    return unformattedString.ToUpper();
                case FieldCaseType.TitleCase:
                    // The whole string is lowered first and then each word start is raised, so
                    // "hELLO wORLD" becomes "Hello World".
                    return capRegex.Replace(unformattedString.ToLower(), new MatchEvaluator(TitleCaseMatchEvaluator));
                case FieldCaseType.FirstCap:
                    Match match = capRegex.Match(unformattedString);
                    if (match.Success)
                    {
                        // Setting the shared type to None makes later pieces of the same field
                        // keep their case, so "  john smith" becomes "  John smith". If no word
                        // start is found, the type stays FirstCap for the next piece.
                        type = FieldCaseType.None;
                        return unformattedString.Substring(0, match.Index) + match.Value.ToUpper() + unformattedString.Substring(match.Index + 1);
                    }
                    return unformattedString;
                default:
                    return unformattedString;
            }
        }

        protected static string TitleCaseMatchEvaluator(Match match)
        {
            return match.Value.ToUpper();
        }
    }
}
