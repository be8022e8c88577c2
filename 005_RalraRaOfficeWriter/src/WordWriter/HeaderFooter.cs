/*
 * Models a header or footer element of a WWDocument. It keeps the SEPX it belongs to and an
 * integer type, exposes its block elements as its children, and reports itself as
 * Element.Type.HeaderFooter.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal sealed class HeaderFooter : ElementModel
    {
        private readonly SEPX _sepx;
        private readonly int _type;

        public HeaderFooter(int start, int end, WWDocument doc, SEPX sepx, int type)
            : base(start, end, doc, 2, 0)
        {
            _sepx = sepx;
            _type = type;
        }

        public int Type
        {
            get { return _type; }
        }

        public int SectionIndex
        {
            // Computed on every read by searching _sections for the stored SEPX, not cached at
            // construction.
            get { return _sections.IndexOf(_sepx); }
        }

        public override ElementModel[] Children
        {
            get { return BlockElements; }
        }

        public override Element.Type ElementType
        {
            get { return Element.Type.HeaderFooter; }
        }

        /// <summary>
        /// Push back text.
        /// </summary>
        /// <returns>
        /// <see langword="true" />.
        /// </returns>
        protected override bool pushbackText()
        {
            return true;
        }

        /// <summary>
        /// Push back paragraphs.
        /// </summary>
        /// <returns>
        /// <see langword="true" />.
        /// </returns>
        protected override bool pushbackParagraphs()
        {
            return true;
        }
    }
}
