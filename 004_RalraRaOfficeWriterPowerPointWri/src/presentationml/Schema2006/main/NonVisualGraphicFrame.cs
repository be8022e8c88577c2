/*
 * Reads and writes a presentationml non-visual graphic frame made of three child parts: cNvPr
 * drawing properties, cNvGraphicFramePr frame properties, and nvPr, which is parsed into a
 * MediaReference. The XmlReader constructor walks the reader node by node. It offers each element
 * to the base class first and gives each recognized child a subtree reader for its own
 * constructor. WriteChildren emits the three parts in a fixed order, each preceded by a newline.
 * DeepCloneGraphicFrame builds a copy by calling each part's own copy method.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
//<dependencies>
using drawingmlmain = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
//</dependencies>

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    /// <summary>NonVisualGraphicFrame</summary>
    internal partial class NonVisualGraphicFrame : ElementBase
    {
        /// <summary>
        /// The body sets no fields; DeepCloneGraphicFrame uses this constructor and then assigns
        /// every part itself.
        /// </summary>
        public NonVisualGraphicFrame()
        {
        }

        public NonVisualGraphicFrame(XmlReader xr)
             : base(xr)
        {
            // True when the previous pass already moved the reader with Skip, so the next pass
            // must not call Read or it would step over the node Skip landed on.
            bool wasProcessed = false;
            // Iterate over nodes
            while (!(xr.EOF))
            {
                if ((!(wasProcessed)))
                {
                    // Read the next node
                    xr.Read();
                }
                // Cleared on every pass so that only a Skip in the current pass can suppress the
                // next Read.
                wasProcessed = false;
                // Text, whitespace and end-element nodes fall through here and are passed over by
                // the next Read.
                if ((xr.NodeType == XmlNodeType.Element))
                {
                    // Flag if found
                    wasProcessed = base.ProcessElement(xr);
                    // Skip moves past the whole element the base class handled and leaves the
                    // reader on the node after it.
                    if ((wasProcessed))
                    {
                        // Skip it
                        xr.Skip();
                    }
                    else
                    {
                        // Store element name
                        String elementName = xr.LocalName;
                        // Children are matched by local name only, so their namespace is not
                        // checked. An element matching none of the names is not skipped, so the
                        // next Read steps into its content.
                        if (elementName == "cNvPr")
                        {
                            // ReadSubtree confines the child constructor to this one element, and
                            // the extra Read moves the new reader from its initial state onto the
                            // element so the child starts there.
                            XmlReader rd =  xr.ReadSubtree();
                            rd.Read();
                            this.cNvPr = new drawingmlmain.NonVisualDrawingProperties(rd);
                        }
                        else if (elementName == "cNvGraphicFramePr")
                        {
                            XmlReader rd =  xr.ReadSubtree();
                            rd.Read();
                            this.cNvGraphicFramePr = new drawingmlmain.NonVisualGraphicFrameProperties(rd);
                        }
                        else if (elementName == "nvPr")
                        {
                            XmlReader rd =  xr.ReadSubtree();
                            rd.Read();
                            // nvPr is parsed into a MediaReference; a repeated child of the same
                            // name overwrites the earlier one.
                            this.nvPr = new MediaReference(rd);
                        }
                    }
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
            // Once this runs, all three parts are non-null, so each writer below emits its part
            // instead of skipping it.
            this.cNvPr = new drawingmlmain.NonVisualDrawingProperties();
            this.cNvGraphicFramePr = new drawingmlmain.NonVisualGraphicFrameProperties();
            this.nvPr = new MediaReference();
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(System.IO.TextWriter sw, string name, WriteContext namespaces, bool declareNamespaces)
        {
            // Both overloads pass the presentationml main namespace URI; this one also forwards
            // the declareNamespaces flag.
            base.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter sw, string name, WriteContext namespaces)
        {
            base.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
        }

        /// <summary>
        /// The element has no attributes of its own, so nothing is written here.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter sw)
        {
        }

        public override void WriteChildren(TextWriter sw, WriteContext namespaces)
        {
            // The call order here is the order in which the children appear in the output.
            WriteCNvPr(sw, namespaces);
            WriteCNvGraphicFramePr(sw, namespaces);
            WriteNvPr(sw, namespaces);
        }

        public void WriteCNvPr(TextWriter sw, WriteContext namespaces)
        {
            // The newline is written even when cNvPr is null, so each call adds one line break
            // whether or not a child follows.
            sw.Write("\n");
            if ((this.cNvPr != null))
            {
                this.cNvPr.Write(sw, "cNvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
            }
        }

        public void WriteCNvGraphicFramePr(TextWriter sw, WriteContext namespaces)
        {
            sw.Write("\n");
            if ((this.cNvGraphicFramePr != null))
            {
                this.cNvGraphicFramePr.Write(sw, "cNvGraphicFramePr", "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
            }
        }

        public void WriteNvPr(TextWriter sw, WriteContext namespaces)
        {
            sw.Write("\n");
            if ((this.nvPr != null))
            {
                this.nvPr.Write(sw, "nvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
            }
        }

        /// <summary>
        /// Each non-null part is copied through its own copy method, and a null part stays null in
        /// the copy.
        /// </summary>
        public NonVisualGraphicFrame DeepCloneGraphicFrame()
        {
            NonVisualGraphicFrame retVal = new NonVisualGraphicFrame();
            if ((this.cNvPr == null))
            {
                // Assigning null explicitly makes the copy mirror a missing part rather than keep
                // whatever the new instance starts with.
                retVal.cNvPr = null;
            }
            else
            {
                retVal.cNvPr = this.cNvPr.CopyDrawingProperties();
            }
            if ((this.cNvGraphicFramePr == null))
            {
                retVal.cNvGraphicFramePr = null;
            }
            else
            {
                retVal.cNvGraphicFramePr = this.cNvGraphicFramePr.CopyFrameProperties();
            }
            if ((this.nvPr == null))
            {
                retVal.nvPr = null;
            }
            else
            {
                // nvPr is copied with CloneMedia, the copy method of MediaReference.
                retVal.nvPr = this.nvPr.CloneMedia();
            }
            return retVal;
        }

        /// <summary>
        /// Lets a caller holding only an ElementBase get a copy of the concrete type.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.DeepCloneGraphicFrame();
        }
    }
}
