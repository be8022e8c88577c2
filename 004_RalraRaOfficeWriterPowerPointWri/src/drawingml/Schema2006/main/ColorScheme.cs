/*
 * Reads and writes a DrawingML color scheme element. The constructor takes twelve color attributes
 * from the reader's current element, and each one gets a flag recording that it was present and
 * non-empty. It then walks the remaining nodes to pick up an extLst child. The write overloads
 * pass the DrawingML main namespace to WriteElementCore, and WriteAttributes and WriteChildren
 * emit the attribute list and the extLst child. Clone builds a new instance field by field, and
 * CloneElement returns that copy through the base type.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    using System.IO;
    using System.Xml;

    internal partial class ColorScheme : ElementBase
    {
        public ColorScheme()
        {
        }

        public ColorScheme(XmlReader reader) : base(reader)
        {
            // Attributes have to be read here, while the reader still sits on the start element,
            // because the loop below moves it away. The empty namespace URI matches only
            // unprefixed attributes. A missing attribute gives null and an empty one gives a
            // zero-length string. In both cases the color keeps its default and its Specified flag
            // stays false, so bg1="" is treated the same as no bg1 at all.
            string value = reader.GetAttribute("bg1", "");
            if (value != null && value.Length > 0)
            {
                Background1 = ValueParser.Parse(value);
                Background1Specified = true;
            }

            value = reader.GetAttribute("tx1", "");
            if (value != null && value.Length > 0)
            {
                Text1 = ValueParser.Parse(value);
                Text1Specified = true;
            }

            value = reader.GetAttribute("bg2", "");
            if (value != null && value.Length > 0)
            {
                Background2 = ValueParser.Parse(value);
                Background2Specified = true;
            }

            value = reader.GetAttribute("tx2", "");
            if (value != null && value.Length > 0)
            {
                Text2 = ValueParser.Parse(value);
                Text2Specified = true;
            }

            value = reader.GetAttribute("accent1", "");
            if (value != null && value.Length > 0)
            {
                Accent1 = ValueParser.Parse(value);
                Accent1Specified = true;
            }

            value = reader.GetAttribute("accent2", "");
            if (value != null && value.Length > 0)
            {
                Accent2 = ValueParser.Parse(value);
                Accent2Specified = true;
            }

            value = reader.GetAttribute("accent3", "");
            if (value != null && value.Length > 0)
            {
                Accent3 = ValueParser.Parse(value);
                Accent3Specified = true;
            }

            value = reader.GetAttribute("accent4", "");
            if (value != null && value.Length > 0)
            {
                Accent4 = ValueParser.Parse(value);
                Accent4Specified = true;
            }

            value = reader.GetAttribute("accent5", "");
            if (value != null && value.Length > 0)
            {
                Accent5 = ValueParser.Parse(value);
                Accent5Specified = true;
            }

            value = reader.GetAttribute("accent6", "");
            if (value != null && value.Length > 0)
            {
                Accent6 = ValueParser.Parse(value);
                Accent6Specified = true;
            }

            value = reader.GetAttribute("hlink", "");
            if (value != null && value.Length > 0)
            {
                Hyperlink = ValueParser.Parse(value);
                HyperlinkSpecified = true;
            }

            value = reader.GetAttribute("folHlink", "");
            if (value != null && value.Length > 0)
            {
                FollowedHyperlink = ValueParser.Parse(value);
                FollowedHyperlinkSpecified = true;
            }

            // skipped carries over into the next pass of the loop. After reader.Skip the reader
            // already sits on the node following the skipped element, so calling Read again would
            // pass over that node unseen. The loop runs until the reader reports EOF.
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

                // ProcessElement sees every element first. When it returns true, the loop skips
                // that element's whole subtree and tests no names.
                skipped = ProcessElement(reader);
                if (skipped)
                {
                    // Skip leaves the reader on the next node, so this pass sets no Read for the
                    // next one.
                    reader.Skip();
                }
                else if (reader.LocalName == "extLst")
                {
                    // A reader from ReadSubtree starts before its element, so this Read puts it on
                    // extLst itself before ExtensionList2 parses it. If extLst appears more than
                    // once, the last one overwrites the earlier ones.
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    Extensions = new ExtensionList2(subtree);
                }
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

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
            // The attributes are written in a fixed order, each wrapped in its own quotes. The
            // Specified flags are not checked here, so all twelve always appear in the output.
            writer.Write(" bg1=\"");
            WriteValue(writer, Background1);
            writer.Write("\"");
            writer.Write(" tx1=\"");
            WriteValue(writer, Text1);
            writer.Write("\"");
            writer.Write(" bg2=\"");
            WriteValue(writer, Background2);
            writer.Write("\"");
            writer.Write(" tx2=\"");
            WriteValue(writer, Text2);
            writer.Write("\"");
            writer.Write(" accent1=\"");
            WriteValue(writer, Accent1);
            writer.Write("\"");
            writer.Write(" accent2=\"");
            WriteValue(writer, Accent2);
            writer.Write("\"");
            writer.Write(" accent3=\"");
            WriteValue(writer, Accent3);
            writer.Write("\"");
            writer.Write(" accent4=\"");
            WriteValue(writer, Accent4);
            writer.Write("\"");
            writer.Write(" accent5=\"");
            WriteValue(writer, Accent5);
            writer.Write("\"");
            writer.Write(" accent6=\"");
            WriteValue(writer, Accent6);
            writer.Write("\"");
            writer.Write(" hlink=\"");
            WriteValue(writer, Hyperlink);
            writer.Write("\"");
            writer.Write(" folHlink=\"");
            WriteValue(writer, FollowedHyperlink);
            writer.Write("\"");
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            this.WriteChildElements(writer, context);
        }

        public void WriteChildElements(TextWriter writer, WriteContext context)
        {
            // The newline is written whether or not Extensions is null, so the output has the line
            // break even when no extLst follows.
            writer.Write("\n");
            if (Extensions != null)
            {
                Extensions.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public ColorScheme Clone()
        {
            // Color values and their Specified flags are assigned directly. Only Extensions goes
            // through its own Clone, and a null Extensions stays null on the copy.
            ColorScheme copy = new ColorScheme();
            copy.Background1 = Background1;
            copy.Background1Specified = Background1Specified;
            copy.Text1 = Text1;
            copy.Text1Specified = Text1Specified;
            copy.Background2 = Background2;
            copy.Background2Specified = Background2Specified;
            copy.Text2 = Text2;
            copy.Text2Specified = Text2Specified;
            copy.Accent1 = Accent1;
            copy.Accent1Specified = Accent1Specified;
            copy.Accent2 = Accent2;
            copy.Accent2Specified = Accent2Specified;
            copy.Accent3 = Accent3;
            copy.Accent3Specified = Accent3Specified;
            copy.Accent4 = Accent4;
            copy.Accent4Specified = Accent4Specified;
            copy.Accent5 = Accent5;
            copy.Accent5Specified = Accent5Specified;
            copy.Accent6 = Accent6;
            copy.Accent6Specified = Accent6Specified;
            copy.Hyperlink = Hyperlink;
            copy.HyperlinkSpecified = HyperlinkSpecified;
            copy.FollowedHyperlink = FollowedHyperlink;
            copy.FollowedHyperlinkSpecified = FollowedHyperlinkSpecified;
            copy.Extensions = Extensions == null ? null : Extensions.Clone();
            return copy;
        }

        public override ElementBase CloneElement()
        {
            // Returns the typed copy from Clone, so callers that only hold an ElementBase can
            // duplicate a color scheme.
            return this.Clone();
        }
    }
}
