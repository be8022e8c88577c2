using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal sealed class SearchAndReplace : IEnumerator<SearchMatchModel>
    {
        private readonly IEnumerator<HeaderFooter> headerFooterEnumerator;
        private readonly ElementModel initialElement;
        private ElementModel currentElement;
        private int currentIgnoredCharacterIndex;
        private int currentLength;
        private SearchMatchModel currentMatchModel;
        private IEnumerator<int> ignoredCharacterEnumerator;
        private readonly Regex regex;
        private int totalOffset;

        public SearchAndReplace(ElementModel element, string search)
        {
            currentElement = initialElement = element;

            List<HeaderFooter> headersAndFooters = new List<HeaderFooter>();
            // Other element kinds search only their own text; the header and footer list stays
            // empty.
            if (element is SectionModel)
            {
                SectionModel section = (SectionModel)element;
                headersAndFooters = section.HeadersAndFooters;
            }
            else if (element is WWDocument)
            {
                SectionModel[] sections = element.Sections;
                for (int i = 0; i < sections.Length; i++)
                {
                    headersAndFooters.AddRange(sections[i].HeadersAndFooters);
                }
            }
            headerFooterEnumerator = headersAndFooters.GetEnumerator();
            SetCurrentIgnoredCharacter();
            regex = new Regex(search);
        }

        public bool MoveNext()
        {
            // Matches never span an ignored character because each block stops at one. After a
            // match, offset and length move past it so the next call searches the rest of the same
            // block.
            for (string block = GetNextStringBlock(); block != null; block = GetNextStringBlock())
            {
                Match match = regex.Match(block);
                if (match.Success)
                {
                    currentMatchModel = new SearchMatchModel(totalOffset + currentElement.StartInternal, currentElement, match);
                    totalOffset += match.Index + match.Length;
                    currentLength -= match.Index + match.Length;
                    return true;
                }
                // No match: skip the rest of the block and force a fresh one.
                totalOffset += currentLength;
                currentLength = -1;
            }
            return false;
        }

        public void Reset()
        {
            headerFooterEnumerator.Reset();
            currentElement = initialElement;
            SetCurrentIgnoredCharacter();
        }

        public SearchMatchModel Current
        {
            get { return currentMatchModel; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// Returns the next run of text between ignored characters, or null once this element and
        /// all queued headers and footers are used up. Ignored positions are absolute, so
        /// StartInternal is subtracted to index into text(). Example: text "ab#cd" starting at 100
        /// with 102 ignored yields "ab", then "cd".
        /// </summary>
        private string GetNextStringBlock()
        {
            string text = currentElement.text();
            if (currentLength > 0)
            {
                return text.Substring(totalOffset, currentLength);
            }

            while (currentLength <= 0)
            {
                // Steps over the ignored character; from the initial -1 this lands on index 0.
                totalOffset++;
                int previousIgnored = ignoredCharacterEnumerator.Current;
                if (ignoredCharacterEnumerator.MoveNext())
                {
                    // A repeated ignored position would step twice, so the increment is undone.
                    if (previousIgnored == ignoredCharacterEnumerator.Current)
                    {
                        totalOffset--;
                    }
                    else
                    {
                        currentLength = ignoredCharacterEnumerator.Current - currentElement.StartInternal - totalOffset;
                        // Adjacent ignored characters leave an empty run; -1 keeps the loop going.
                        if (currentLength == 0)
                        {
                            currentLength = -1;
                        }
                        else
                        {
                            return text.Substring(totalOffset, currentLength);
                        }
                    }
                }
                else
                {
                    // Past the last ignored character the block runs to the end of the text; once
                    // that is used up the search moves into the next header or footer.
                    if (totalOffset >= text.Length)
                    {
                        if (headerFooterEnumerator.MoveNext())
                        {
                            currentElement = headerFooterEnumerator.Current;
                            SetCurrentIgnoredCharacter();
                            return GetNextStringBlock();
                        }
                        return null;
                    }
                    currentLength = text.Length - totalOffset;
                    return text.Substring(totalOffset);
                }
            }
            return null;
        }

        private void SetCurrentIgnoredCharacter()
        {
            List<int> ignoredCharacters = currentElement.GetIgnoredCharacters().ToList();
            ignoredCharacters.Sort();
            totalOffset = -1;
            ignoredCharacterEnumerator = ignoredCharacters.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
