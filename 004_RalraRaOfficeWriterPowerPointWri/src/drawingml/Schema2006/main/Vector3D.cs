/*
 * Holds a DrawingML three-dimensional vector as dx, dy and dz attribute strings, each with a flag
 * recording whether the source supplied it. Backdrop uses it for its normal and up directions. The
 * reading constructor takes the attributes from the reader's current element, then consumes the
 * remaining nodes. Writing emits all three attributes under the DrawingML 2006 main namespace, and
 * Copy duplicates values and flags.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class Vector3D : ElementBase
    {
        public Vector3D() : base()
        {
        }

        /// <summary>
        /// GetAttribute reads from the current node, so the caller must position the reader on the
        /// vector's start element first.
        /// </summary>
        public Vector3D(XmlReader source) : base(source)
        {
            string value = source.GetAttribute("dx", "");
            // Only a present, non-empty value is stored. For example, dz="-1" sets dz to "-1" and
            // dzSpecified to true, while a missing dx leaves dx and dxSpecified as they were.
            if (value != null && value.Length > 0) {
                dx = Convert.ToString(value, CultureInfo.InvariantCulture);
                dxSpecified = true;
            }
            value = source.GetAttribute("dy", "");
            if (value != null && value.Length > 0) {
                dy = Convert.ToString(value, CultureInfo.InvariantCulture);
                dySpecified = true;
            }
            value = source.GetAttribute("dz", "");
            if (value != null && value.Length > 0) {
                dz = Convert.ToString(value, CultureInfo.InvariantCulture);
                dzSpecified = true;
            }
            XmlReader reader = source;
            Boolean skipped = false;
            // Any elements inside the vector go only to ProcessElement; the vector keeps none of
            // them.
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
        /// All three attributes are written regardless of the Specified flags.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
            writer.Write(" dx=\"");
            ElementBase.WriteValue(writer, dx);
            writer.Write("\"");
            writer.Write(" dy=\"");
            ElementBase.WriteValue(writer, dy);
            writer.Write("\"");
            writer.Write(" dz=\"");
            ElementBase.WriteValue(writer, dz);
            writer.Write("\"");
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        /// <summary>
        /// Strings are immutable, so copying the references gives an independent copy.
        /// </summary>
        public Vector3D Copy()
        {
            Vector3D copy = new Vector3D();
            copy.dx = dx;
            copy.dxSpecified = dxSpecified;
            copy.dy = dy;
            copy.dySpecified = dySpecified;
            copy.dz = dz;
            copy.dzSpecified = dzSpecified;
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return Copy();
        }
    }
}
