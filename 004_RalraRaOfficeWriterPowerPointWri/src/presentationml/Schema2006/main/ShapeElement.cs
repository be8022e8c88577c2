/*
 * Reads and writes a presentationml shape: an optional useBgFill attribute plus the children
 * nvSpPr, spPr, style, txBody and extLst, with extLst parsed into BuildOptions. The XmlReader
 * constructor reads the attribute first. It then walks the nodes, letting the base class claim
 * elements before matching the known children and parsing each from a subtree reader. useBgFill
 * and its useBgFillSpecified flag together decide whether WriteAttributes emits the attribute, so
 * a value that was present in the source is written back even when it is false. WriteChildren
 * emits the five children in a fixed order, and DeepCloneShape copies the attribute state and each
 * child.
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
    /// <summary>ShapeElement</summary>
    internal partial class ShapeElement : ElementBase
    {
        /// <summary>
        /// The body sets no fields; DeepCloneShape uses this constructor and then copies the
        /// attribute and every child.
        /// </summary>
        public ShapeElement()
        {
        }

        public ShapeElement(XmlReader xr)
             : base(xr)
        {
            // The attribute is read before the loop while the reader is still on the shape's start
            // tag; after the first Read that tag's attributes are no longer current.
            string xmlAttribute;
            // Grab the attribute now
            xmlAttribute = xr.GetAttribute("useBgFill", "");
            // A missing or empty useBgFill leaves both the value and the flag untouched; only a
            // non-empty value is parsed.
            if ((xmlAttribute != null))
            {
                if ((xmlAttribute.Length > 0))
                {
                    this.useBgFill = OnOffConverter.Parse(xmlAttribute);
                    // Records that the source carried the attribute, so WriteAttributes writes it
                    // back even when it parses to false.
                    this.useBgFillSpecified = true;
                }
            }
            // True after a Skip, so the next pass does not call Read and miss the node Skip moved
            // to.
            bool wasProcessed = false;
            // Iterate over nodes
            while (!(xr.EOF))
            {
                if ((!(wasProcessed)))
                {
                    // Read the next node
                    xr.Read();
                }
                // Cleared every pass so a Skip only suppresses the next Read.
                wasProcessed = false;
                // Non-element nodes fall through and are consumed by the next Read.
                if ((xr.NodeType == XmlNodeType.Element))
                {
                    // Flag if found
                    wasProcessed = base.ProcessElement(xr);
                    // Skip passes the whole element that the base class handled.
                    if ((wasProcessed))
                    {
                        // Skip it
                        xr.Skip();
                    }
                    else
                    {
                        // Store element name
                        String elementName = xr.LocalName;
                        // Matching uses the local name only. An element that matches none of the
                        // names is not skipped, so Read descends into it.
                        if (elementName == "nvSpPr")
                        {
                            // ReadSubtree confines each child constructor to its element, and the
                            // extra Read places that reader on the element itself.
                            XmlReader rd =  xr.ReadSubtree();
                            rd.Read();
                            this.nvSpPr = new NonVisualShapeProperties(rd);
                        }
                        else if (elementName == "spPr")
                        {
                            XmlReader rd =  xr.ReadSubtree();
                            rd.Read();
                            this.spPr = new drawingmlmain.ShapeProperties(rd);
                        }
                        else if (elementName == "style")
                        {
                            XmlReader rd =  xr.ReadSubtree();
                            rd.Read();
                            this.style = new drawingmlmain.ShapeStyle(rd);
                        }
                        else if (elementName == "txBody")
                        {
                            XmlReader rd =  xr.ReadSubtree();
                            rd.Read();
                            this.txBody = new drawingmlmain.TextBody(rd);
                        }
                        else if (elementName == "extLst")
                        {
                            XmlReader rd =  xr.ReadSubtree();
                            rd.Read();
                            // extLst is parsed into a BuildOptions object; any repeated child
                            // replaces the earlier one.
                            this.extLst = new BuildOptions(rd);
                        }
                    }
                }
            }
        }

        protected override void ResetState()
        {
            // Sets useBgFill to the parsed "false", the same value WriteAttributes compares
            // against when deciding to omit the attribute.
            this.useBgFill = OnOffConverter.Parse("false");
        }

        protected override void InitializeState()
        {
            // Only nvSpPr and spPr get empty objects here; style, txBody and extLst are not set,
            // and any of them that stays null produces only a newline when written.
            this.nvSpPr = new NonVisualShapeProperties();
            this.spPr = new drawingmlmain.ShapeProperties();
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(System.IO.TextWriter sw, string name, WriteContext namespaces, bool declareNamespaces)
        {
            base.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter sw, string name, WriteContext namespaces)
        {
            base.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
        }

        public override void WriteAttributes(System.IO.TextWriter sw)
        {
            // The attribute is written if its value differs from false or the source had it. A
            // parsed useBgFill="false" sets the flag, so it is written back. A shape with the
            // reset false and no flag writes nothing.
            if (((OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.useBgFill, OnOffConverter.Parse("false"))))
                        || (this.useBgFillSpecified == true)))
            {
                sw.Write(" useBgFill=\"");
                // The value goes through ElementBase.WriteValue rather than being written
                // directly.
                ElementBase.WriteValue(sw, this.useBgFill);
                sw.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter sw, WriteContext namespaces)
        {
            // The call order here is the order in which the five children appear in the output.
            WriteNvSpPr(sw, namespaces);
            WriteSpPr(sw, namespaces);
            WriteStyle(sw, namespaces);
            WriteTxBody(sw, namespaces);
            WriteExtLst(sw, namespaces);
        }

        public void WriteNvSpPr(TextWriter sw, WriteContext namespaces)
        {
            // The newline is written even when nvSpPr is null, so every child slot adds a line
            // break.
            sw.Write("\n");
            if ((this.nvSpPr != null))
            {
                this.nvSpPr.Write(sw, "nvSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
            }
        }

        public void WriteSpPr(TextWriter sw, WriteContext namespaces)
        {
            sw.Write("\n");
            if ((this.spPr != null))
            {
                this.spPr.Write(sw, "spPr", "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
            }
        }

        public void WriteStyle(TextWriter sw, WriteContext namespaces)
        {
            sw.Write("\n");
            // style is null unless a style child was parsed or assigned, because InitializeState
            // does not create it.
            if ((this.style != null))
            {
                this.style.Write(sw, "style", "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
            }
        }

        public void WriteTxBody(TextWriter sw, WriteContext namespaces)
        {
            sw.Write("\n");
            if ((this.txBody != null))
            {
                this.txBody.Write(sw, "txBody", "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
            }
        }

        public void WriteExtLst(TextWriter sw, WriteContext namespaces)
        {
            sw.Write("\n");
            if ((this.extLst != null))
            {
                this.extLst.Write(sw, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", namespaces);
            }
        }

        /// <summary>
        /// Copies the attribute state first, then each child through its own copy method; null
        /// children stay null.
        /// </summary>
        public ShapeElement DeepCloneShape()
        {
            ShapeElement retVal = new ShapeElement();
            // Clone Attributes
            retVal.useBgFill = this.useBgFill;
            // Copying the flag along with the value makes WriteAttributes reach the same decision
            // for the copy as for the source.
            retVal.useBgFillSpecified = this.useBgFillSpecified;
            if ((this.nvSpPr == null))
            {
                // Assigning null explicitly keeps the copy in line with a source that lacks the
                // part.
                retVal.nvSpPr = null;
            }
            else
            {
                retVal.nvSpPr = this.nvSpPr.CopyProperties();
            }
            if ((this.spPr == null))
            {
                retVal.spPr = null;
            }
            else
            {
                // spPr and extLst are copied with Duplicate, style with CopyStyle and txBody with
                // CopyTextBody.
                retVal.spPr = this.spPr.Duplicate();
            }
            if ((this.style == null))
            {
                retVal.style = null;
            }
            else
            {
                retVal.style = this.style.CopyStyle();
            }
            if ((this.txBody == null))
            {
                retVal.txBody = null;
            }
            else
            {
                retVal.txBody = this.txBody.CopyTextBody();
            }
            if ((this.extLst == null))
            {
                retVal.extLst = null;
            }
            else
            {
                retVal.extLst = this.extLst.Duplicate();
            }
            return retVal;
        }

        public override ElementBase CloneElement()
        {
            // Returns the typed shape copy through the ElementBase signature.
            return this.DeepCloneShape();
        }
    }
}
