/*
 * Parses and writes a DrawingML shape style made of four child references. lnRef, fillRef and
 * effectRef become StyleMatrixReference objects, and fontRef becomes a ColorElement. The
 * constructor walks the reader and hands each recognised element's subtree to the matching type.
 * WriteChildren emits the four children in one fixed order, each preceded by a newline.
 * InitializeState supplies empty instances of all four, and Clone copies the children through
 * their own clone methods.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    using System.Xml;
    using System.IO;

    internal partial class ShapeStyle : ElementBase
    {
        public ShapeStyle()
        {
        }

        public ShapeStyle(XmlReader reader) : base(reader)
        {
            // skipped stops one Read after reader.Skip, because Skip has already moved the reader
            // to the next node. Elements whose names are not listed below are neither skipped nor
            // parsed, and the next Read steps into or past them.
            bool skipped = false;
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
                else if (reader.LocalName == "lnRef")
                {
                    // Each subtree reader starts before its element, so the extra Read puts it on
                    // lnRef, fillRef, effectRef or fontRef before the child type parses it. A
                    // repeated child replaces the earlier one.
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    LineReference = new StyleMatrixReference(subtree);
                }
                else if (reader.LocalName == "fillRef")
                {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    FillReference = new StyleMatrixReference(subtree);
                }
                else if (reader.LocalName == "effectRef")
                {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    EffectReference = new StyleMatrixReference(subtree);
                }
                else if (reader.LocalName == "fontRef")
                {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    FontReference = new ColorElement(subtree);
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
            // Gives each of the four children an empty default. After this runs, every write
            // method below finds a non-null child and writes its element instead of leaving it
            // out.
            LineReference = new StyleMatrixReference();
            FillReference = new StyleMatrixReference();
            EffectReference = new StyleMatrixReference();
            FontReference = new ColorElement();
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        /// <summary>
        /// Writes nothing, because a shape style has no attributes of its own and its content lies
        /// entirely in its four children.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            // The order lnRef, fillRef, effectRef, fontRef follows the sequence the DrawingML
            // schema requires inside a shape style. Reordering these calls would produce children
            // out of schema order.
            this.WriteLineRef(writer, context);
            this.WriteFillRef(writer, context);
            this.WriteEffectRef(writer, context);
            this.WriteFontRef(writer, context);
        }

        public void WriteLineRef(TextWriter writer, WriteContext context)
        {
            // The newline goes out even when the reference is null, so a missing child still
            // leaves an empty line in the output.
            writer.Write("\n");
            if (LineReference != null)
            {
                LineReference.Write(writer, "lnRef", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteFillRef(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (FillReference != null)
            {
                FillReference.Write(writer, "fillRef", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteEffectRef(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (EffectReference != null)
            {
                EffectReference.Write(writer, "effectRef", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteFontRef(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (FontReference != null)
            {
                // fontRef is held as a ColorElement, so it is written through WriteElementCore
                // with an explicit name and namespace. The three StyleMatrixReference children use
                // Write instead.
                FontReference.WriteElementCore(writer, "fontRef", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public ShapeStyle Clone()
        {
            ShapeStyle copy = new ShapeStyle();
            // Each non-null child gets its own clone and a null child stays null. The font
            // reference uses CloneColor because it is a ColorElement.
            copy.LineReference = LineReference == null ? null : LineReference.Clone();
            copy.FillReference = FillReference == null ? null : FillReference.Clone();
            copy.EffectReference = EffectReference == null ? null : EffectReference.Clone();
            copy.FontReference = FontReference == null ? null : FontReference.CloneColor();
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return this.Clone();
        }
    }
}
