/*
 * Parses, writes and copies a DrawingML element whose only modelled child is graphicData. The
 * reader constructor walks forward through the input and turns each graphicData element it meets
 * into an Extension. WriteChildren emits that child under the DrawingML main namespace through
 * WriteElementCore. DeepCopy and CloneElement build a fresh instance holding a clone of
 * graphicData.
 */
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

        /// <summary>
        /// Reads nodes until the reader hits EOF and acts only on element nodes; if graphicData
        /// appears more than once, the last one parsed is kept.
        /// </summary>
        public GraphicElement2(XmlReader reader) : base(reader)
        {
            var current = reader;
            // True when the reader was just moved by Skip, which already leaves it on the next
            // node, so the following Read is left out to avoid passing over a sibling.
            var skipped = false;
            while (!current.EOF)
            {
                if (!skipped)
                {
                    current.Read();
                }

                skipped = false;

                if (current.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                // When ProcessElement returns true the whole element is skipped rather than
                // matched by name.
                skipped = ProcessElement(current);
                if (skipped)
                {
                    current.Skip();
                    continue;
                }

                if (current.LocalName == "graphicData")
                {
                    // The subtree reader starts before the element, and one Read places it on the
                    // graphicData start tag so the Extension sees that tag as its root.
                    var graphicDataReader = current.ReadSubtree();
                    graphicDataReader.Read();
                    graphicData = new Extension(graphicDataReader);
                }
            }
        }

        protected override void ResetState()
        {
        }


        protected override void InitializeState()
        {
            // Gives graphicData an empty Extension instead of null, so once this runs
            // WriteGraphicData writes a graphicData element.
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
            // The newline comes before the null check, so it is written even when there is no
            // graphicData.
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
            // A null graphicData stays null in the copy; otherwise Extension.Clone supplies the
            // copied child.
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
