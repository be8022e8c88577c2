/*
 * Reads and writes a DrawingML light rig element. The reader constructor takes the rig and dir
 * attributes, then walks the child nodes and passes a rot child to SphereCoords through a subtree
 * reader. Writing goes through the base WriteElementCore, which these overrides supply with
 * attributes and children. Duplicate builds a separate copy that holds its own copy of the
 * rotation.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
using System.Xml;
using System.Xml.Serialization;


internal partial class LightRig : ElementBase {
        
        public LightRig() {
        }
        
        public LightRig(System.Xml.XmlReader reader) :
                base(reader) {
            // If the attribute is absent (null) or empty, Rig keeps its default and HasRig stays
            // false; only a non-empty value is parsed.
            string tmpStr = reader.GetAttribute("rig", "");
            if (tmpStr != null) {
                if (tmpStr.Length > 0) {
                    this.Rig = RigType.Parse(tmpStr);
                    this.HasRig = true;
                }
            }
            tmpStr = reader.GetAttribute("dir", "");
            if (tmpStr != null) {
                if (tmpStr.Length > 0) {
                    this.Direction = DirectionType.Parse(tmpStr);
                    this.HasDirection = true;
                }
            }
            // Skip already moves the reader to the node after the skipped element, so skipRead
            // suppresses the next Read; without it, the node after a skipped element would be
            // passed over unseen. The loop stops only at EOF of the given reader.
            System.Xml.XmlReader localReader;
            localReader = reader;
            bool skipRead;
            skipRead = false;
            while (true) {
                if (localReader.EOF) {
                    break;
                }

                if ((skipRead == false)) {
                    localReader.Read();
                }
                else {
                    skipRead = false;
                }

                if ((localReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }

                bool toSkip;
                // When the base returns true, the loop skips the element together with all its
                // descendants.
                toSkip = base.ProcessElement(localReader);
                if ((toSkip != false)) {
                    localReader.Skip();
                    skipRead = true;
                    continue;
                }

                if ((localReader.LocalName == "rot")) {
                    System.Xml.XmlReader readerRot;
                    // The subtree reader starts before the rot element, so this Read puts it on
                    // rot itself. SphereCoords then reads until that subtree reader reaches EOF,
                    // which keeps it from consuming the siblings of rot.
                    readerRot = localReader.ReadSubtree();
                    readerRot.Read();
                    this.Rotation = new SphereCoords(readerRot);
                    continue;
                }
            }
        }
        
        protected override void ResetState() {
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        public override void WriteElement(System.IO.TextWriter w, string name, WriteContext context, bool declareNamespaces) {
            base.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter w, string name, WriteContext context) {
            base.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter w) {
            // Both attributes are written on every call, whatever HasRig and HasDirection hold.
            w.Write(" rig=\"");
            WriteValue(w, Rig);
            w.Write("\"");
            w.Write(" dir=\"");
            WriteValue(w, Direction);
            w.Write("\"");
        }

        public override void WriteChildren(System.IO.TextWriter w, WriteContext context) {
            WriteRotation(w, context);
        }
        
        public void WriteRotation(System.IO.TextWriter w, WriteContext context) {
            // The newline is written even when Rotation is null, in which case no rot element
            // follows it.
            w.Write("\n");
            if ((this.Rotation != null)) {
                this.Rotation.Write(w, "rot", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        public LightRig Duplicate() {
            LightRig src = new LightRig();
            src.Rig = this.Rig;
            src.HasRig = this.HasRig;
            src.Direction = this.Direction;
            src.HasDirection = this.HasDirection;
            src.Rotation = (this.Rotation != null) ? this.Rotation.Duplicate() : null;
            return src;
        }
        
        public override ElementBase CloneElement() {
            return Duplicate();
        }
}

}
