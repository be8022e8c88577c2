/*
 * Represents a range on an audio CD as two AudioCdTime children, st and end, plus an optional
 * extension list, and moves it between XML and objects. The parsing constructor walks the
 * element's children and hands each recognised one to that child type's parsing constructor
 * through a subtree reader. WriteChildren later writes them in the fixed order st, end, extLst.
 * CreateCopy builds a new instance from copies of each child, and both CloneElement forms return
 * its result.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    using System;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Web;
    using System.Xml;
    using System.Xml.XPath;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    /// <summary>
    /// Range of an audio CD, given by a start time and an end time.
    /// </summary>
    internal partial class AudioCdRange : ElementBase, IDeepCopyable2, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
        /// <summary>
        /// Required default constructor
        /// </summary>
        public AudioCdRange() { }

        /// <summary>
        /// Parsing constructor
        /// </summary>
        public AudioCdRange(XmlReader source) : base(source) {
            #region Parse code
            // The skipped flag prevents a second advance. After reader.Skip() the reader already
            // sits on the next node, so another Read() would pass over that node, possibly a
            // sibling element that should be parsed.
            XmlReader reader = source;
            bool skipped = false;
            while (!reader.EOF) {
                if (!skipped) {
                    reader.Read();
                }
                skipped = false;
                // Only element nodes are dispatched; text, whitespace, comments and end tags are
                // passed over.
                if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                    continue;
                }
                // ProcessElement from the base class decides first. When it returns true, the
                // whole element and its children are skipped and never reach the switch below.
                skipped = ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                    continue;
                }
                // Children are matched by local name alone, without checking their namespace. An
                // unknown name falls through, and the next Read() then moves into that element's
                // own children.
                switch (reader.LocalName) {
                    case @"st":
                        {
                            // ReadSubtree confines the child parser to this element. The single
                            // Read() places the new reader on the element itself so the child can
                            // read its attributes. A repeated st or end replaces the earlier
                            // value, so the last one wins.
                            XmlReader stReader = reader.ReadSubtree();
                            stReader.Read();
                            StartTime = new AudioCdTime(stReader);
                            break;
                        }
                    case @"end":
                        {
                            XmlReader endReader = reader.ReadSubtree();
                            endReader.Read();
                            EndTime = new AudioCdTime(endReader);
                            break;
                        }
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
        }
        
        protected override void InitializeState() {
            #region DefaultsCode
            // When this runs, both times are replaced by fresh AudioCdTime objects, so
            // WriteStartTime and WriteEndTime have an object to write even if no st or end is
            // parsed afterwards.
            StartTime = new AudioCdTime();
            EndTime = new AudioCdTime();
            #endregion DefaultsCode
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool writeDefaultns) {
            #region Write start element code
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, writeDefaultns);
            #endregion Write start element code
        }

        /// <summary>
        /// The explicit IElementWriter members only forward to the public overrides, so callers
        /// through the interface get the same output.
        /// </summary>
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
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer) {
            WriteAttributes(writer);
        }
        
        /// <summary>
        /// The calls run in the order st, end, extLst, and that is the order the elements appear in
        /// the written XML; reordering the calls reorders the output.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            WriteStartTime(writer, context);
            WriteEndTime(writer, context);
            WriteExtensions(writer, context);
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            WriteChildren(writer, context);
        }

        /// <summary>
        /// Serialization element write for st
        /// </summary>
        public void WriteStartTime(System.IO.TextWriter writer, WriteContext context) {
            // The newline is written even when StartTime is null, so an empty slot still leaves a
            // line break in the output; the same holds for the end and extLst writers below.
            writer.Write("\n");
            if (StartTime != null) {
                // Write the properties contents
                StartTime.Write(writer, "st", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Serialization element write for end
        /// </summary>
        public void WriteEndTime(System.IO.TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (EndTime != null) {
                // Write the properties contents
                EndTime.Write(writer, "end", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Serialization element write for extLst
        /// </summary>
        public void WriteExtensions(System.IO.TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (Extensions != null) {
                // Write the properties contents
                Extensions.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Deep copy of object
        /// </summary>
        public AudioCdRange CreateCopy() {
            #region Deep copy code
            AudioCdRange tmp = new AudioCdRange();
            // The times are copied into new AudioCdTime objects through CreateCopy, and the
            // extension list goes through its Clone method; null children stay null in the copy.
            tmp.StartTime = (StartTime == null) ? null : StartTime.CreateCopy();
            tmp.EndTime = (EndTime == null) ? null : EndTime.CreateCopy();
            tmp.Extensions = (Extensions == null) ? null : Extensions.Clone();
            return tmp;
            #endregion Deep copy code
        }

        /// <summary>
        /// Both CloneElement forms return the same CreateCopy result, typed for the interface or
        /// for the base class.
        /// </summary>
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
