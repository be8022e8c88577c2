namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System.IO;
    using System.Xml;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class GraphicElement2 : ElementBase
    {
        internal Extension graphicData;

        public GraphicElement2()
        {
        }

        public GraphicElement2(XmlReader reader) : base(reader)
        {
            var reader1 = reader;
            var flag = false;
            while (!reader1.EOF)
            {
                if (!flag)
                {
                    reader1.Read();
                }

                flag = false;

                // Text, whitespace and end tags are passed over; only elements are examined.
                if (reader1.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                // When the base class handles an element, Skip has already advanced the reader, so
                // the next pass does not Read.
                flag = ProcessElement(reader1);
                if (flag)
                {
                    reader1.Skip();
                    continue;
                }

                // Any other element is ignored. A repeated graphicData replaces the earlier one.
                if (reader1.LocalName == "graphicData")
                {
                    var reader2 = reader1.ReadSubtree();
                    reader2.Read();
                    graphicData = new Extension(reader2);
                }
            }
        }

        protected override void ResetState()
        {
        }


        protected override void InitializeState()
        {
            // A default instance gets an empty graphicData, so writing it still emits that child.
            graphicData = new Extension();
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter output, string ln, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(output, ln, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(TextWriter output, string ln, WriteContext context)
        {
            WriteElementCore(output, ln, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter output)
        {
        }

        public override void WriteChildren(TextWriter wtr, WriteContext context)
        {
            WriteGraphicData(wtr, context);
        }

        public void WriteGraphicData(TextWriter output, WriteContext elementNode)
        {
            // The newline is emitted even if graphicData is null.
            output.Write("\n");
            if (graphicData == null)
            {
                return;
            }

            graphicData.Write(output, "graphicData", "http://schemas.openxmlformats.org/drawingml/2006/main",
                elementNode);
        }

        public GraphicElement2 DeepCopy()
        {
            var result = new GraphicElement2();
            Extension value;
            // A null graphicData stays null in the copy rather than becoming an empty Extension.
            if (graphicData != null)
            {
                value = graphicData.Clone();
            }
            else
            {
                value = null;
            }

            result.graphicData = value;
            return result;
        }

        public override ElementBase CloneElement()
        {
            return DeepCopy();
        }

    }
}
