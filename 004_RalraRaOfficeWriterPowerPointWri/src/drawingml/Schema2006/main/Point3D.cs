/*
 * Holds a DrawingML three-dimensional point as x, y and z attribute strings, each with a flag
 * telling whether the source supplied it. The reading constructor takes the attributes from the
 * reader's current element and then consumes the rest of the reader. Writing emits all three
 * attributes under the DrawingML 2006 main namespace, and Copy duplicates the values and flags.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class Point3D : ElementBase
    {
        public Point3D() : base()
        {
        }

        /// <summary>
        /// The reader must already sit on the point's start element, as Backdrop ensures with its
        /// extra Read, because GetAttribute reads from the current node.
        /// </summary>
        public Point3D(XmlReader source) : base(source)
        {
            string value = source.GetAttribute("x", "");
            // An absent or empty attribute leaves the field and its flag untouched. For example,
            // x="5" with no y sets x to "5" and xSpecified to true, while y and ySpecified keep
            // their prior values.
            if (value != null && value.Length > 0) {
                // Convert.ToString on a string returns it unchanged, so the coordinate is kept as
                // text and never checked as a number.
                x = Convert.ToString(value, CultureInfo.InvariantCulture);
                xSpecified = true;
            }
            value = source.GetAttribute("y", "");
            if (value != null && value.Length > 0) {
                y = Convert.ToString(value, CultureInfo.InvariantCulture);
                ySpecified = true;
            }
            value = source.GetAttribute("z", "");
            if (value != null && value.Length > 0) {
                z = Convert.ToString(value, CultureInfo.InvariantCulture);
                zSpecified = true;
            }
            XmlReader reader = source;
            Boolean skipped = false;
            while (!(reader.EOF)) {
                if (!skipped)
                    reader.Read();
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                    continue;
                skipped = ProcessElement(reader);
                if (skipped)
                    reader.Skip();
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, Boolean isRoot)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        /// <summary>
        /// Writes x, y and z whatever their Specified flags say, each through WriteValue between
        /// quotes.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
            writer.Write(" x=\"");
            ElementBase.WriteValue(writer, x);
            writer.Write("\"");
            writer.Write(" y=\"");
            ElementBase.WriteValue(writer, y);
            writer.Write("\"");
            writer.Write(" z=\"");
            ElementBase.WriteValue(writer, z);
            writer.Write("\"");
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        /// <summary>
        /// Strings are immutable, so copying the references gives a copy that cannot be changed
        /// through this instance.
        /// </summary>
        public Point3D Copy()
        {
            Point3D copy = new Point3D();
            copy.x = x;
            copy.xSpecified = xSpecified;
            copy.y = y;
            copy.ySpecified = ySpecified;
            copy.z = z;
            copy.zSpecified = zSpecified;
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return Copy();
        }
    }
}
