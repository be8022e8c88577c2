/*
 * Models the DrawingML scene3d element. The constructor walks a reader over the element and builds
 * the camera, lightRig, backdrop and extLst children from subtree readers. WriteChildren writes
 * whichever of these children are set, always in that fixed order and each after a newline.
 * Elements that the base ProcessElement claims are skipped rather than parsed here.
 * InitializeState supplies a default camera and lightRig. Clone and CloneElement copy each
 * non-null child through that child's own copy method.
 */
using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    /// <summary>
    ///  Represents a scene3d element
    ///  children: camera, lightRig, backdrop, extLst
    /// </summary>
    internal partial class Scene3D : ElementBase
    {
/// <summary>
///  Default Constructor
/// </summary>
#region Scene3D() : default constructor
        public Scene3D()
        {
        }
#endregion Scene3D() : default constructor

/// <summary>
///  Inbound Constructor that takes an XmlReader
/// </summary>
/// <param name="reader">
///  XmlReader with the proper element to construct this class
/// </param>
#region Scene3D(System.Xml.XmlReader reader) : XmlReader Constructor
        public Scene3D(System.Xml.XmlReader reader)
            : base(reader)
        {
            // handled records that the previous pass already moved the reader with Skip, so the
            // next pass must not call Read again and step over the node that Skip landed on.
            bool handled = false;
            // The loop ends only at EOF of the reader passed in, so that reader should cover just
            // this element, as the subtree readers built below do for each child.
            while (!reader.EOF)
            {
                if (!handled)
                {
                    reader.Read();
                }
                handled = false;
                // Text, whitespace, comments and end tags are passed over, and only element nodes
                // are matched against the child names.
                if (reader.NodeType != System.Xml.XmlNodeType.Element)
                {
                    continue;
                }
                // The base class gets the first chance at each element, and when it claims one,
                // Skip moves past the whole element including its descendants.
                handled = this.ProcessElement(reader);
                if (handled)
                {
                    reader.Skip();
                    continue;
                }
                // An element that matches none of the names below is not skipped, so the next Read
                // steps into it and its own child elements go through the same tests. A repeated
                // child replaces the one parsed before it.
                if (reader.LocalName == "camera")
                {
                    // ReadSubtree confines the child constructor to this element, and the extra
                    // Read places the subtree reader on the element itself, which is where the
                    // child constructor starts from.
                    System.Xml.XmlReader cameraReader = reader.ReadSubtree();
                    cameraReader.Read();
                    // The camera element is parsed as a CameraInfo, and Clone copies it with
                    // CloneElement accordingly.
                    this.camera = new CameraInfo(cameraReader);
                    // handled is still false here, so the next pass calls Read to move on from
                    // wherever the child's parsing left the reader.
                    continue;
                }
                if (reader.LocalName == "lightRig")
                {
                    System.Xml.XmlReader lightRigReader = reader.ReadSubtree();
                    lightRigReader.Read();
                    this.lightRig = new LightRig(lightRigReader);
                    continue;
                }
                if (reader.LocalName == "backdrop")
                {
                    System.Xml.XmlReader backdropReader = reader.ReadSubtree();
                    backdropReader.Read();
                    this.backdrop = new Backdrop(backdropReader);
                    continue;
                }
                if (reader.LocalName == "extLst")
                {
                    System.Xml.XmlReader extensionListReader = reader.ReadSubtree();
                    extensionListReader.Read();
                    this.extensionList = new ExtensionList2(extensionListReader);
                    continue;
                }
            }
        }
#endregion Scene3D(System.Xml.XmlReader reader) : XmlReader Constructor

/// <summary>
///  Setting attribute default values
/// </summary>
#region protected void ResetDefaults() : returns void
        protected override void ResetState()
        {
        }
#endregion protected void ResetDefaults() : returns void

/// <summary>
///  Setting element default values
/// </summary>
#region protected void SetElementDefaults() : returns void
        protected override void InitializeState()
        {
            // Gives camera and lightRig a default instance, while backdrop and extensionList are
            // left null, so their write methods emit only the newline.
            this.camera = new CameraInfo();
            this.lightRig = new LightRig();
        }
#endregion protected void SetElementDefaults() : returns void

#region protected void ClearState() : returns void
        protected override void ClearState()
        {
        }
#endregion protected void ClearState() : returns void

#region public void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, Boolean declareNamespace) :  returns void
        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, Boolean declareNamespace)
        {
            // The DrawingML main namespace is passed to WriteElementCore along with
            // declareNamespace, and the overload below passes the same namespace without that
            // flag.
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespace);
        }
#endregion public void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, Boolean declareNamespace) :  returns void

#region public void WriteElementDefault(System.IO.TextWriter writer, string elementName, WriteContext context) :  returns void
        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
#endregion public void WriteElementDefault(System.IO.TextWriter writer, string elementName, WriteContext context) :  returns void

#region public void WriteAttributes(System.IO.TextWriter writer) : returns void
        /// <summary>
        /// scene3d has no attributes handled here, so nothing is written between the element name
        /// and its children.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
        }
#endregion public void WriteAttributes(System.IO.TextWriter writer) : returns void

#region public void WriteContent(System.IO.TextWriter writer, WriteContext context) : returns void
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
        {
                // The order is camera, lightRig, backdrop, extLst. Each call writes a newline
                // before its child, so an absent child still leaves an empty line.
                this.WriteCamera(writer, context);
                this.WriteLightRig(writer, context);
                this.WriteBackdrop(writer, context);
                this.WriteExtensionList(writer, context);
        }
#endregion public void WriteContent(System.IO.TextWriter writer, WriteContext context) : returns void

#region public void WriteCamera(System.IO.TextWriter writer, WriteContext context) : returns void
        public void WriteCamera(System.IO.TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.camera != null)
            {
                this.camera.Write(writer, "camera", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
#endregion public void WriteCamera(System.IO.TextWriter writer, WriteContext context) : returns void

#region public void WriteLightRig(System.IO.TextWriter writer, WriteContext context) : returns void
        public void WriteLightRig(System.IO.TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.lightRig != null)
            {
                this.lightRig.Write(writer, "lightRig", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
#endregion public void WriteLightRig(System.IO.TextWriter writer, WriteContext context) : returns void

#region public void WriteBackdrop(System.IO.TextWriter writer, WriteContext context) : returns void
        public void WriteBackdrop(System.IO.TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.backdrop != null)
            {
                this.backdrop.Write(writer, "backdrop", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
#endregion public void WriteBackdrop(System.IO.TextWriter writer, WriteContext context) : returns void

#region public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context) : returns void
        public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.extensionList != null)
            {
                this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
#endregion public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context) : returns void

#region public Scene3D Clone() : returns Scene3D
        public Scene3D Clone()
        {
            Scene3D clone = new Scene3D();
            // camera is copied through CloneElement and cast back to CameraInfo, while the other
            // children use their typed Clone methods. A null child stays null in the copy.
            clone.camera = this.camera == null ? null : (RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.CameraInfo)this.camera.CloneElement();
            clone.lightRig = this.lightRig == null ? null : this.lightRig.Clone();
            clone.backdrop = this.backdrop == null ? null : this.backdrop.Clone();
            clone.extensionList = this.extensionList == null ? null : this.extensionList.Clone();
            return clone;
        }
#endregion public Scene3D Clone() : returns Scene3D

#region Public Members
        /// <summary>
        ///  Clones this instance
        /// </summary>
        /// <returns>
        ///  Property Value: Returns an identical copy
        ///  of this instance
        /// </returns>
        #region public override DrawingElement CloneBase() : Clones this instance
        public override ElementBase CloneElement()
        {
            // Hands back the typed Clone result, so a caller holding only an ElementBase gets the
            // same copy.
            return this.Clone();
        }
        #endregion public override DrawingElement CloneBase() : Clones this instance
#endregion Public Members
    }
}
