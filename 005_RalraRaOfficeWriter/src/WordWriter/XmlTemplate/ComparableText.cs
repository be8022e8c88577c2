/*
 * Builds a tree of text pieces and compares or matches them as the flat sequence of their
 * irreducible leaves. Add appends child nodes; GetChildren and GetChildrenReversed flatten the
 * tree depth-first, forward or backward, and VisibleText joins the leaves' text. CompareTo first
 * tries a numeric comparison through TryParse with the property bag's culture, and otherwise walks
 * both leaf sequences in step, letting each leaf comparison advance shared position counters.
 * Equals walks forward the same way and, when a leaf reports a reversal, hands over to
 * ReverseEquals, which matches from the ends back toward the point where the forward pass stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    class ComparableText : IReducibleComparableText
    {
        /// <summary>
        /// Direct children kept in insertion order; only the flattened leaf order they produce
        /// matters for comparison and text.
        /// </summary>
        private readonly List<IComparableText> children;
        private bool isNumber;
        private string numberString;

        public ComparableText()
        {
            this.children = new List<IComparableText>();
        }

        /// <summary>
        /// The numeric path needs allowNumbers and both texts to parse, so "10" and "9.5" compare
        /// as 10.0 against 9.5. Otherwise the leaves are compared pairwise in order.
        /// </summary>
        public int CompareTo(IComparableText other, WordWriterPropertyBag propertyBag, bool allowNumbers)
        {

            double thisOut, otherOut;
            if (allowNumbers && TryParse(this, propertyBag, out thisOut) && TryParse(other, propertyBag, out otherOut))
            {
                return thisOut.CompareTo(otherOut);
            }
            var thisIterator = GetChildren().GetEnumerator();
            var otherIterator = other.GetChildren().GetEnumerator();
            int thisIndex = 0;
            int otherIndex = 0;
            bool thisMoved = thisIterator.MoveNext();
            bool otherMoved = otherIterator.MoveNext();
            while (thisMoved && otherMoved)
            {
                // Each leaf comparison advances the two position counters within the current
                // leaves. A counter set negative means that leaf is used up, so the loop moves to
                // the next leaf and restarts at 0. The first nonzero result ends the comparison.
                int comparison = thisIterator.Current.CompareTo(otherIterator.Current, ref thisIndex, ref otherIndex);
                if(comparison != 0)
                {
                    return comparison;
                }
                if (thisIndex < 0)
                {
                    thisIndex = 0;
                    thisMoved = thisIterator.MoveNext();
                }
                if (otherIndex < 0)
                {
                    otherIndex = 0;
                    otherMoved = otherIterator.MoveNext();
                }
            }
            // Every compared pair was equal, so a side with leaves left sorts after the other;
            // when both run out together the result is 0.
            if (thisMoved)
            {
                return 1;
            }
            if (otherMoved)
            {
                return -1;
            }
            return 0;
        }

        public bool Equals(IComparableText other)
        {
            var thisIterator = GetChildren().GetEnumerator();
            var otherIterator = other.GetChildren().GetEnumerator();
            int thisIndex = 0;
            int otherIndex = 0;
            bool thisMoved = thisIterator.MoveNext();
            bool otherMoved = otherIterator.MoveNext();
            while (thisMoved && otherMoved)
            {
                bool reversed;
                // The leaf can set reversed, in which case ReverseEquals decides the rest of the
                // match, starting from the ends of both sequences.
                if (!thisIterator.Current.Equals(otherIterator.Current, ref thisIndex, ref otherIndex, out reversed))
                {
                    return false;
                }
                if (reversed)
                {
                    return ReverseEquals(other, thisIterator.Current, thisIndex, otherIterator.Current, otherIndex);
                }
                if (thisIndex < 0)
                {
                    thisIndex = 0;
                    thisMoved = thisIterator.MoveNext();
                }
                if (otherIndex < 0)
                {
                    otherIndex = 0;
                    otherMoved = otherIterator.MoveNext();
                }
            }
            // Leaves left over on either side mean the lengths differ, so the texts are not equal.
            if (thisMoved)
            {
                return false;
            }
            if (otherMoved)
            {
                return false;
            }
            return true;
        }

        private bool ReverseEquals(IComparableText other, IIrreducibleComparableText withAsterisk, int asteriskIndex, IIrreducibleComparableText otherAsterisk, int otherAsteriskIndex)
        {
            var thisIterator = GetChildrenReversed().GetEnumerator();
            var otherIterator = other.GetChildrenReversed().GetEnumerator();
            // Counters start at -1 and, unlike in the forward loops, are not reset when moving to
            // the next leaf; the leaf's ReverseEquals sets them.
            int thisIndex = -1;
            int otherIndex = -1;
            int reverseAsteriskIndex = -1;
            int reverseOtherAsteriskIndex = -1;
            bool thisMoved = thisIterator.MoveNext();
            if (thisMoved)
            {
                // Reference comparison: the stored forward index is passed only while the current
                // leaf is the same object where the forward pass stopped, and -1 otherwise.
                if (thisIterator.Current == withAsterisk)
                {
                    reverseAsteriskIndex = asteriskIndex;
                }
            }
            bool otherMoved = otherIterator.MoveNext();
            if (otherMoved)
            {
                if (otherIterator.Current == otherAsterisk)
                {
                    reverseOtherAsteriskIndex = otherAsteriskIndex;
                }
            }

            while (thisMoved && otherMoved)
            {
                if (!thisIterator.Current.ReverseEquals(otherIterator.Current, ref thisIndex, ref otherIndex, reverseAsteriskIndex, reverseOtherAsteriskIndex))
                {
                    return false;
                }
                if (thisIndex < 0)
                {
                    thisMoved = thisIterator.MoveNext();
                    if (thisMoved)
                    {
                        if (thisIterator.Current == withAsterisk)
                        {
                            reverseAsteriskIndex = asteriskIndex;
                        }
                    }   
                }
                if (otherIndex < 0)
                {
                    otherMoved = otherIterator.MoveNext();
                    if (otherMoved)
                    {
                        if (otherIterator.Current == otherAsterisk)
                        {
                            reverseOtherAsteriskIndex = otherAsteriskIndex;
                        }
                    }
                }
                else if (otherIndex == reverseOtherAsteriskIndex)
                {
                    // Reached only when otherIndex is not negative, so the -1 default never
                    // matches here. Once the other side is back at its marked position, the result
                    // depends on whether this side is at asteriskIndex.
                    return thisIndex == asteriskIndex;
                }
            }
            if (thisMoved)
            {
                return false;
            }
            if (otherMoved)
            {
                return false;
            }
            return true;
        }

        public void Add(IComparableText child)
        {
            children.Add(child);
        }

        /// <summary>
        /// Takes children from last to first and flattens each in reverse, so the leaf order is
        /// exactly the reverse of GetChildren.
        /// </summary>
        public IEnumerable<IIrreducibleComparableText> GetChildrenReversed()
        {
            for (int i = children.Count - 1; i >= 0; --i)
            {
                foreach (var child in children[i].GetChildrenReversed())
                {
                    yield return child;
                }
            }
        }

        public IEnumerable<IIrreducibleComparableText> GetChildren()
        {
            foreach (var comparableText in children)
            {
                foreach (var irreducibleComparableText in comparableText.GetChildren())
                {
                    yield return irreducibleComparableText;
                }
            }
        }

        /// <summary>
        /// A leaf with null visible text makes the whole result null; with no children the result
        /// is the empty string.
        /// </summary>
        public string VisibleText()
        {
            StringBuilder builder = new StringBuilder();
            foreach (var irreducibleComparableText in GetChildren())
            {
                string visibleText = irreducibleComparableText.VisibleText();
                if (visibleText == null)
                {
                    return null;
                }
                builder.Append(visibleText);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Uses NumberStyles.Any and the bag's culture, so with comma grouping "1,000" parses as
        /// 1000. A null VisibleText makes double.TryParse return false, so such texts never take
        /// the numeric path in CompareTo.
        /// </summary>
        public static bool TryParse(IComparableText text, WordWriterPropertyBag propertyBag, out double contents)
        {
            return double.TryParse(text.VisibleText(), System.Globalization.NumberStyles.Any, propertyBag.CultureInfo, out contents);
        }
    }
}
