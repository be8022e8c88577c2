/*
 * Holds a DrawingML pattern fill: an optional preset pattern plus optional foreground and
 * background colors. The reader constructor reads the prst attribute while still on the start tag,
 * then walks the following nodes and hands fgClr and bgClr subtrees to ColorChoice2.
 * WriteAttributes and WriteChildren write the same three values back out. Clone copies them for
 * the IBlipFill, IFillElement and ElementBase clone paths.
 */
using System.Xml;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class PatternFill : ElementBase, IBlipFill, IFillElement, IElementWriter
    {
        public PatternFill() {}
        public PatternFill(XmlReader reader):base(reader)
        {
            // Attributes must be read before the loop's first Read moves the reader off the start
            // tag. A missing or empty prst leaves hasPreset false, so nothing is parsed and
            // WriteAttributes later omits the attribute.
            string presetText=reader.GetAttribute("prst","");
            if (presetText!=null && presetText.Length>0)
            {
                preset=PresetConverter.Parse(presetText);
                hasPreset=true;
            }
            XmlReader current=reader;
            bool skipped=false;
            while (!current.EOF)
            {
                // Read is called only when the previous pass did not Skip, since Skip has already
                // moved the reader to the next node.
                if (!skipped)
                {
                    current.Read();
                }
                skipped=false;
                if (current.NodeType!=XmlNodeType.Element)
                {
                    continue;
                }
                // Elements that ProcessElement flags are skipped whole and are never checked for
                // fgClr or bgClr.
                skipped=ProcessElement(current);
                if (skipped)
                {
                    current.Skip();
                    continue;
                }
                if (current.LocalName=="fgClr")
                {
                    // ReadSubtree limits ColorChoice2 to this element. The extra Read moves the
                    // subtree reader from its initial state onto the fgClr start tag itself. A
                    // later fgClr replaces an earlier one, and the same holds for bgClr below.
                    XmlReader foregroundReader=current.ReadSubtree();
                    foregroundReader.Read();
                    foregroundColor=new ColorChoice2(foregroundReader);
                }
                else if (current.LocalName=="bgClr")
                {
                    XmlReader backgroundReader=current.ReadSubtree();
                    backgroundReader.Read();
                    backgroundColor=new ColorChoice2(backgroundReader);
                }
            }
        }

        protected override void ResetState()
        {
            // Clears the presence flag, so the next WriteAttributes call omits prst.
            hasPreset = false;
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool standalone)
        {
            WriteElement(writer, name, context, standalone);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElement(writer, name, context);
        }
        public override void WriteAttributes(TextWriter writer)
        {
            // With a preset set, the output is a space, then prst=" plus the text from
            // ElementBase.WriteValue and a closing quote. The leading space separates the
            // attribute from the element name or any earlier attribute.
            if (hasPreset)
            {
                writer.Write(" prst=\"");
                ElementBase.WriteValue(writer, preset);
                writer.Write("\"");
            }
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            WriteAttributes(writer);
        }
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            // Foreground is written before background, which matches the fgClr-then-bgClr sequence
            // of the DrawingML pattern fill type.
            WriteForeground(writer, context);
            WriteBackground(writer, context);
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            WriteChildren(writer, context);
        }
        public void WriteForeground(TextWriter writer, WriteContext context)
        {
            // The newline is written even when the color is null, so an absent color still adds a
            // line break to the output.
            writer.Write("\n");
            if (foregroundColor!=null)
            {
                foregroundColor.Write(writer, "fgClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBackground(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (backgroundColor!=null)
            {
                backgroundColor.Write(writer, "bgClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        public PatternFill Clone()
        {
            PatternFill copy=new PatternFill();
            // The preset is copied only when present; otherwise the copy keeps hasPreset false and
            // writes no prst. Each non-null color goes through its own Duplicate, and a null color
            // stays null.
            if (hasPreset)
            {
                copy.hasPreset=true;
                copy.preset=preset;
            }
            copy.foregroundColor=(foregroundColor==null)?null:foregroundColor.Duplicate();
            copy.backgroundColor=(backgroundColor==null)?null:backgroundColor.Duplicate();
            return copy;
        }

        IBlipFill IBlipFill.Duplicate()
        {
            return Clone();
        }

        IFillElement IFillElement.CloneFill()
        {
            return Clone();
        }

        public override ElementBase CloneElement()
        {
            return Clone();
        }
    }
}
