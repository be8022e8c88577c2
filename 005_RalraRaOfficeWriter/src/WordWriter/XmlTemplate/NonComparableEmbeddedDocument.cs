/*
 * Stands in for an embedded document's last result inside comparable text. It acts as a leaf: both
 * child enumerations give only itself. Its visible text is the cached string passed in. All three
 * comparison methods throw DocxException, so such content can be shown but can never take part in
 * a comparison.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// The "last result" from a nested resource is not appropriate for comparison.  Override functionality to throw
    /// exceptions if things are changed and make the visible text be the cached last value.
    /// </summary>
    class NonComparableEmbeddedDocument : IIrreducibleComparableText
    {
        private readonly string _lastResultString;

        public NonComparableEmbeddedDocument(string lastResultString)
        {
            _lastResultString = lastResultString;
        }

        public IEnumerable<IIrreducibleComparableText> GetChildren()
        {
            // Giving itself, not its parts, stops callers from descending into the cached text
            // when walking children.
            yield return this;
        }

        public IEnumerable<IIrreducibleComparableText> GetChildrenReversed()
        {
            yield return this;
        }

        public string VisibleText()
        {
            return _lastResultString;
        }

        public int CompareTo(IIrreducibleComparableText other, ref int startingIndex, ref int otherStartingIndex)
        {
            throw new DocxException("Merge fields with the document modifier are not allowed in the comparison portion of if fields if UpdateIfFields is true");
        }

        public bool Equals(IIrreducibleComparableText other, ref int index, ref int otherIndex, out bool reverseDirection)
        {
            throw new DocxException("Merge fields with the document modifier are not allowed in the comparison portion of if fields if UpdateIfFields is true");
        }

        public bool ReverseEquals(IIrreducibleComparableText other, ref int index, ref int otherIndex, int stop, int otherStop)
        {
            throw new DocxException("Merge fields with the document modifier are not allowed in the comparison portion of if fields if UpdateIfFields is true");
        }
    }
}
