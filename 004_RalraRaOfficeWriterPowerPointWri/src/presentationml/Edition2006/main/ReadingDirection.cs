/*
 * Holds the dir attribute of a presentationml element, reading it from an XmlReader and writing it
 * back as dir="...". The constructor stores a non-empty dir value and marks it present. It then
 * reads through the rest of the content, skipping elements that ProcessElement claims and keeping
 * no children. ResetState restores the default "l", and WriteAttributes omits that default unless
 * it was read explicitly.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal class ReadingDirection : ElementBase
    {
        private const string PresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";

        internal string direction;
        /// <summary>
        /// Set only when the source had a non-empty dir, so an explicit dir="l" is written back
        /// even though it equals the default.
        /// </summary>
        internal bool hasDirection;

        public ReadingDirection()
        {
        }

        public ReadingDirection(XmlReader reader) : base(reader)
        {
            string value = reader.GetAttribute("dir", "");
            // An empty dir attribute counts as absent: direction stays as it was and hasDirection
            // stays false.
            if (value != null && value.Length > 0)
            {
                direction = Convert.ToString(value, CultureInfo.InvariantCulture);
                hasDirection = true;
            }

            bool skipped = false;
            // Consumes the reader to its end, so the reader passed in is expected to cover only
            // this element.
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                skipped = ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
                }
            }
        }

        protected override void ResetState()
        {
            direction = Convert.ToString("l", CultureInfo.InvariantCulture);
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, PresentationNamespace, context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElementCore(writer, name, PresentationNamespace, context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
            // Example: after a reset with no attribute read, direction is "l" and hasDirection
            // false, so nothing is written; a parsed dir="r" is written as dir="r".
            if (direction != Convert.ToString("l", CultureInfo.InvariantCulture) || hasDirection)
            {
                writer.Write(" dir=\"");
                ElementBase.WriteValue(writer, direction);
                writer.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        public ReadingDirection CopyDirection()
        {
            ReadingDirection copy = new ReadingDirection();
            copy.direction = direction;
            // Copying the flag keeps the copy's output identical to the original's, including an
            // explicit default.
            copy.hasDirection = hasDirection;
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return CopyDirection();
        }
    }
}
