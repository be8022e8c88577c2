/*
 * Holds a list of ColorChoice8 gradient stops, read from and written back as "gs" child elements
 * in the DrawingML main namespace. The XML constructor walks the reader to its end and offers
 * every element to ProcessElement first. Each "gs" element that ProcessElement does not claim
 * becomes a ColorChoice8, appended in document order. WriteChildren emits the stored stops through
 * WriteStops, and CloneElement returns CopyStops, which builds a new list by copying each stop
 * with CopyElement.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Xml;
    #endregion


    internal partial class GradientStopList : ElementBase
    {
        #region Constructors

        public GradientStopList()
        {
        }

        /// <summary>
        /// The XML constructor.
        ///</summary>
        public GradientStopList(XmlReader reader) : base(reader)
        {
            XmlReader subReader = reader;

            bool elementIsInSchema = false;

            // The loop runs until the whole reader reaches EOF, not just until this element's end
            // tag, so the reader passed in decides how much is parsed.
            while (!subReader.EOF)
            {
                // When the previous pass called Skip, the reader already sits on the next node;
                // reading again here would step over a sibling, such as a following gs element.
                if (!elementIsInSchema)
                {
                    subReader.Read();
                } // if

                elementIsInSchema = false;

                if (subReader.NodeType == XmlNodeType.Element)
                {
                    // If subReader.LocalName in schema Then
                    elementIsInSchema = this.ProcessElement(subReader);

                    if (elementIsInSchema)
                    {
                        subReader.Skip();
                    } // if
                    else if (subReader.LocalName == "gs")
                    {
                        // The list is created on the first gs element, so a source with no gs
                        // children leaves gsLst null and WriteStops then writes nothing.
                        if (this.gsLst == null)
                        {
                            this.gsLst = new List<ColorChoice8>();
                        } // if

                        // ReadSubtree limits the ColorChoice8 constructor to this one gs element,
                        // and the Read call moves that subtree reader onto the gs start tag before
                        // it is handed over.
                        XmlReader readSubtree = subReader.ReadSubtree();
                        readSubtree.Read();

                        ColorChoice8 tmp = new ColorChoice8(readSubtree);

                        this.gsLst.Add(tmp);
                    } // if
                } // if
            } // while
        } // method
        #endregion


        #region Methods

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
            this.gsLst = new List<ColorChoice8>();
        }

        public override void WriteElement(System.IO.TextWriter writer, String name, PowerPointWriter.Parser.WriteContext parentStyle, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentStyle, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, String name, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentStyle);
        }

        /// <summary>
        /// No attributes are written for this element; all of its content is in the gs children.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
        } // method

        public override void WriteChildren(System.IO.TextWriter writer, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            this.WriteStops(writer, parentStyle);
        }

        public void WriteStops(System.IO.TextWriter writer, PowerPointWriter.Parser.WriteContext parentStyle)
        {
            if (gsLst != null)
            {
                foreach (ColorChoice8 item in this.gsLst)
                {
                    // A newline comes before every entry, including null entries, which produce
                    // only the newline and no element.
                    writer.Write("\n");

                    if (item != null)
                    {
                        item.Write(writer, "gs", "http://schemas.openxmlformats.org/drawingml/2006/main", parentStyle);
                    } // if
                } // foreach
            } // if
        } // method

        public GradientStopList CopyStops()
        {
            GradientStopList clone = new GradientStopList();

            // Each stop is copied with CopyElement and cast back to ColorChoice8, so the clone
            // holds its own stop objects in the same order.
            foreach (ColorChoice8 item in this.gsLst)
            {
                clone.gsLst.Add((ColorChoice8)item.CopyElement());
            } // foreach

            return clone;
        } // method

        /// <summary>
        ///the copy method for this type
        ///</summary>
        public override ElementBase CloneElement()
        {
            return this.CopyStops();
        }
        #endregion
    } // class
} // namespace
