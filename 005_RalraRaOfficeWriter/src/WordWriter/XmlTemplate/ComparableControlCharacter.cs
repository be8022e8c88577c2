/*
 * Represents one tab, vertical tab, paragraph or image mark as an indivisible unit for text
 * comparison against other comparable text pieces. It acts as its own only child in both
 * directions. Comparisons accept another control character or a ComparableString and report
 * progress by setting the ref index arguments to -1. Any other kind of text raises SAException.
 */
using System.Collections.Generic;
using System;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{    
    internal class ComparableControlCharacter : IIrreducibleComparableText
    {
        private readonly Type type;

        public ComparableControlCharacter(Type type)
        {
            this.type = type;
        }

        #region IIrreducibleComparableText Members

        public IEnumerable<IIrreducibleComparableText> GetChildren()
        {
            yield return this;
        }

        public IEnumerable<IIrreducibleComparableText> GetChildrenReversed()
        {
            yield return this;
        }

        /// <summary>
        /// Against another control character, both indices become -1 and the enum values decide the
        /// order, e.g. Tab (0) against Paragraph (2) gives a negative result.
        /// </summary>
        public int CompareTo(IIrreducibleComparableText other, ref int startingIndex, ref int otherStartingIndex)
        {

            ComparableControlCharacter otherCC = other as ComparableControlCharacter;
            if (otherCC != null)
            {
                startingIndex = -1;
                otherStartingIndex = -1;
                return type.CompareTo(otherCC.type);
            }

            // An empty string compares equal and only its own index becomes -1, so this character
            // is left to match the next piece.
            ComparableString otherString = other as ComparableString;
            {
                if (otherString != null)
                {
                    if (otherString.Length == 0)
                    {
                        otherStartingIndex = -1;
                        return 0;
                    }
                    else
                    {
                        // A non-empty string moves this side to -1 and is ordered below this
                        // character when IsSpace reports true, otherwise above it.
                        startingIndex = -1;
                        if (otherString.IsSpace(ref otherStartingIndex))
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
            }

            throw new SAException("Unexpected type of comparable text");
        }

        public bool Equals(IIrreducibleComparableText other, ref int index, ref int otherIndex, out bool reverseDirection)
        {
            // Control characters never request a change of direction.
            reverseDirection = false;
            ComparableControlCharacter otherCC = other as ComparableControlCharacter;
            if (otherCC != null)
            {
                index = -1;
                otherIndex = -1;
                return type == otherCC.type;
            }

            // Equality against a string follows the CompareTo rules: an empty string matches
            // without moving this side's index, while a non-empty string never matches.
            ComparableString otherString = other as ComparableString;
            if (otherString != null)
            {
                if (otherString.Length == 0)
                {
                    otherIndex = -1;
                    return true;
                }
                else
                {
                    index = -1;
                    return false;
                }
            }

            throw new SAException("Unexpected type of comparable text");
        }

        /// <summary>
        /// Applies the same matching rules as Equals for comparisons walking backwards.
        /// </summary>
        public bool ReverseEquals(IIrreducibleComparableText other, ref int index, ref int otherIndex, int stop, int otherStop)
        {
            ComparableControlCharacter otherCC = other as ComparableControlCharacter;
            if (otherCC != null)
            {
                index = -1;
                otherIndex = -1;
                return type == otherCC.type;
            }

            ComparableString otherString = other as ComparableString;
            if (otherString != null)
            {
                if (otherString.Length == 0)
                {
                    otherIndex = -1;
                    return true;
                }
                else
                {
                    index = -1;
                    return false;
                }
            }

            throw new SAException("Unexpected type of comparable text");
        }

        /// <summary>
        /// Returns null because a control character has no text to show.
        /// </summary>
        public string VisibleText()
        {
            return null;
        }

        #endregion

        public enum Type : byte
        {
            Tab,
            VerticalTab,
            Paragraph,
            Image
        }
    }
}
