/*
 * Reads and writes a DrawingML element that holds a camera, a light rig, an optional backdrop and
 * an extension list. The reader constructor walks the element's content and gives each recognized
 * child a subtree reader, so that child's own constructor parses it, while ProcessElement gets the
 * first say on every element. On output, WriteChildren emits the four children in a fixed order.
 * DeepCopy builds a new instance whose children come from each child's own copy method.
 */
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using A=RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class Scene3DProperties : ElementBase
    {

    public Scene3DProperties() {
    }

    public Scene3DProperties(global::System.Xml.XmlReader reader) : base(reader) {
        // skipped stays true after reader.Skip(), because Skip already moves the reader to the
        // next node, and calling Read again would jump over that sibling.
        bool skipped = false;
        XmlReader readerCopy;
        while (!reader.EOF) {
            if (!skipped) {
                reader.Read();
            }
            skipped = false;
            // Text, whitespace and end tags are passed over, so only start elements are examined.
            if (reader.NodeType != XmlNodeType.Element) {
                continue;
            }
            // When ProcessElement returns true, the whole element and its content are skipped
            // instead of being matched below.
            skipped = this.ProcessElement(reader);
            if (skipped) {
                reader.Skip();
                continue;
            }

            // Elements with other names are neither parsed nor skipped, so the loop reads on into
            // their content. A repeated child name replaces the earlier object.
            switch (reader.LocalName) {
                case "camera":
                    // The subtree reader is limited to this element, and the Read call positions
                    // it on the start tag before the child constructor takes over.
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    camera = new CameraInfo(readerCopy);
                    continue;
                case "lightRig":
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    lightRig = new LightRig(readerCopy);
                    continue;
                case "backdrop":
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    backdrop = new Backdrop(readerCopy);
                    continue;
                case "extLst":
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    extensionList = new ExtensionList2(readerCopy);
                    continue;
            }
        }
    }

    protected override void ResetState() {
    }

    /// <summary>
    /// Only camera and lightRig receive default objects here. backdrop and extensionList stay null
    /// until parsed or assigned, so they are left out on write.
    /// </summary>
    protected override void InitializeState() {
        camera = new CameraInfo();
        lightRig = new LightRig();
    }

    protected override void ClearState() {
    }

    public override void WriteElement(global::System.IO.TextWriter writer, string tagName, WriteContext context, bool declareNamespaces) {
        this.WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
    }

    public override void WriteElement(global::System.IO.TextWriter writer, string tagName, WriteContext context) {
        this.WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public override void WriteAttributes(global::System.IO.TextWriter writer) {
    }

    /// <summary>
    /// The calls follow the schema's sequence for these children (camera, lightRig, backdrop,
    /// extLst), and reordering them would produce out-of-sequence XML.
    /// </summary>
    public override void WriteChildren(global::System.IO.TextWriter writer, WriteContext context) {
        this.WriteCamera(writer, context);
        this.WriteLightRig(writer, context);
        this.WriteBackdrop(writer, context);
        this.WriteExtensionList(writer, context);
    }

        public void WriteCamera(global::System.IO.TextWriter i, WriteContext context) {
            // The newline is written even when camera is null, so every child slot adds one line
            // break to the output.
            i.Write("\n");
            if (camera != null) {
                camera.Write(i, "camera", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteLightRig(global::System.IO.TextWriter i, WriteContext context) {
            i.Write("\n");
            if (lightRig != null) {
                lightRig.Write(i, "lightRig", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBackdrop(global::System.IO.TextWriter i, WriteContext context) {
            i.Write("\n");
            if (backdrop != null) {
                backdrop.Write(i, "backdrop", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteExtensionList(global::System.IO.TextWriter i, WriteContext context) {
            i.Write("\n");
            if (extensionList != null) {
                extensionList.Write(i, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Null children stay null in the copy, and each non-null child is replaced by the result
        /// of its own copy method.
        /// </summary>
        public Scene3DProperties DeepCopy() {
            Scene3DProperties local = new Scene3DProperties();
            local.camera = (camera == null ? null : camera.CloneCamera());
            local.lightRig = (lightRig == null ? null : lightRig.Duplicate());
            local.backdrop = (backdrop == null ? null : backdrop.Copy());
            local.extensionList = (extensionList == null ? null : extensionList.Clone());
            return local;
        }

        public override ElementBase CloneElement() {
            return this.DeepCopy();
        }
    }
}
