/*
 * Models a linked audio file: a relationship link, an optional content type and an optional
 * extension list. The parsing constructor reads the link from the relationships namespace and
 * contentType from no namespace, recording a presence flag for each, then parses an extLst child
 * if one appears. Writing emits r:link always, contentType only when its flag is set, and then the
 * extension list. CreateCopy carries the same values and flags over to a new instance, and each
 * interface member forwards to its public counterpart.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    using System;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Web;
    using System.Xml;
    using System.Xml.XPath;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    /// <summary>
    /// Linked audio file with an optional content type.
    /// </summary>
    internal partial class AudioFile : ElementBase, IDeepCopyable2, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
        /// <summary>
        /// Required default constructor
        /// </summary>
        public AudioFile() { }

        /// <summary>
        /// Parsing constructor
        /// </summary>
        public AudioFile(XmlReader source) : base(source) {
            #region Parse code
            #region Attribute code
            // The link is looked up by namespace URI, so any prefix works in the source. It is
            // written back with the fixed prefix r, so the output is only correct where r is bound
            // to this relationships namespace.
            string attributeValue = source.GetAttribute("link", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            if ((attributeValue != null)) {
                // An empty string is treated like an absent attribute: Link keeps its prior value
                // and HasLink stays unset.
                if ((attributeValue.Length > 0)) {
                    this.Link = System.Convert.ToString(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasLink = true;
                }
            }
            // As with link, an empty contentType value leaves HasContentType unset, so contentType
            // will not be written.
            attributeValue = source.GetAttribute("contentType", "");
            if ((attributeValue != null)) {
                if ((attributeValue.Length > 0)) {
                    this.ContentType = System.Convert.ToString(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasContentType = true;
                }
            }
            #endregion Attribute code
            XmlReader reader = source;
            bool skipped = false;
            // This is the same loop as in the other elements: skipped prevents an extra Read()
            // after Skip(), which would pass over the next node.
            while (!reader.EOF) {
                if (!skipped) {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                    continue;
                }
                skipped = ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                    continue;
                }
                // Only extLst is recognised here; other children are stepped into and passed over.
                // A repeated extLst replaces the earlier list.
                switch (reader.LocalName) {
                    case @"extLst":
                        {
                            XmlReader extLstReader = reader.ReadSubtree();
                            extLstReader.Read();
                            Extensions = new ExtensionList2(extLstReader);
                            break;
                        }
                }
            }
            #endregion Parse code
        }
        
        #region GeneratedCode
        protected override void ResetState() {
            #region ResetEventCode
            // With the flag cleared, WriteAttributes and CreateCopy ignore any ContentType value
            // until a parse or a caller sets the flag again.
            HasContentType = false;
            #endregion ResetEventCode
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool writeDefaultns) {
            #region Write start element code
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, writeDefaultns);
            #endregion Write start element code
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool writeDefaultns) {
            WriteElement(writer, name, context, writeDefaultns);
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context) {
            #region Write element code
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            #endregion Write element code
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext context) {
            WriteElement(writer, name, context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
            #region Write attributes code
            // r:link is written whether or not HasLink is set, so an instance with no parsed link
            // still writes the current Link value.
            writer.Write(" r:link=\"");
            WriteValue(writer, Link);
            writer.Write("\"");
            // Whether contentType is written depends only on the flag, not on the value: a
            // ContentType set while HasContentType is false is dropped.
            if (HasContentType) {
                writer.Write(" contentType=\"");
                WriteValue(writer, ContentType);
                writer.Write("\"");
            }
            #endregion Write attributes code
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer) {
            WriteAttributes(writer);
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            WriteExtensionList(writer, context);
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            WriteChildren(writer, context);
        }

        /// <summary>
        /// Serialization element write for extLst
        /// </summary>
        public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context) {
            // The newline is written even when Extensions is null.
            writer.Write("\n");
            if (Extensions != null) {
                // Write the properties contents
                Extensions.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Deep copy of object
        /// </summary>
        public AudioFile CreateCopy() {
            #region Deep copy code
            AudioFile tmp = new AudioFile();
            tmp.Link = Link;
            tmp.HasLink = HasLink;
            // ContentType is copied only along with its flag. When the flag is false, the copy
            // keeps its own ContentType, which is not written because its flag is also false.
            if (HasContentType) {
                tmp.HasContentType = true;
                tmp.ContentType = ContentType;
            }
            // A null extension list stays null in the copy; otherwise the copy receives the result
            // of Clone.
            tmp.Extensions = (Extensions == null) ? null : Extensions.Clone();
            return tmp;
            #endregion Deep copy code
        }

        IDeepCopyable2 IDeepCopyable2.CloneElement() {
            #region Deep copy code
            return CreateCopy();
            #endregion Deep copy code
        }

        /// <summary>
        /// Implement abstract copy method
        /// </summary>
        public override ElementBase CloneElement() {
            #region Copy code
            return CreateCopy();
            #endregion Copy code
        }
        #endregion GeneratedCode
    }
}
