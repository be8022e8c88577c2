/*
 * Holds one point on an audio CD as a byte track number and an unsigned 32-bit time, read from and
 * written to the track and time attributes. The parsing constructor reads both attributes first,
 * then consumes any child elements without keeping them. WriteAttributes always writes track, but
 * writes time only when it is nonzero or was present in the source.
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
    /// Position on an audio CD, given by a track and a time.
    /// </summary>
    internal partial class AudioCdTime : ElementBase {
        /// <summary>
        /// Required default constructor
        /// </summary>
        public AudioCdTime() { }

        /// <summary>
        /// Parsing constructor
        /// </summary>
        public AudioCdTime(XmlReader source) : base(source) {
            #region Parse code
            #region Attribute code
            // Attributes are read before the loop advances the reader, because GetAttribute works
            // on the element the caller positioned the reader on. An absent or empty track leaves
            // Track at its current value and HasTrack unset.
            string attributeValue = source.GetAttribute("track", "");
            if ((attributeValue != null)) {
                if ((attributeValue.Length > 0)) {
                    // Convert.ToByte accepts 0 to 255, so track="300" throws OverflowException and
                    // a non-numeric value throws FormatException, ending the parse.
                    this.Track = System.Convert.ToByte(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasTrack = true;
                }
            }
            attributeValue = source.GetAttribute("time", "");
            if ((attributeValue != null)) {
                if ((attributeValue.Length > 0)) {
                    // ToUInt32 accepts 0 to 4294967295; a negative or larger value throws in the
                    // same way.
                    this.Time = System.Convert.ToUInt32(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasTime = true;
                }
            }
            #endregion Attribute code
            // No child element is kept. The loop only lets ProcessElement see each element and
            // runs until the subtree reader reaches its end.
            XmlReader reader = source;
            bool skipped = false;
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
                }
            }
            #endregion Parse code
        }
        
        #region GeneratedCode
        protected override void ResetState() {
            #region DefaultsCode
            // Zero is also the value that WriteAttributes treats as one it may leave out.
            Time = System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture);
            #endregion DefaultsCode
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

        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context) {
            #region Write element code
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            #endregion Write element code
        }

        public override void WriteAttributes(System.IO.TextWriter writer) {
            #region Write attributes code
            // track is written unconditionally, even when HasTrack is false; in that case the
            // current Track value is written.
            writer.Write(" track=\"");
            WriteValue(writer, this.Track);
            writer.Write("\"");
            // Example: time="0" in the source sets HasTime, so time="0" is written back. With no
            // time attribute, Time stays 0 and HasTime stays false, so the attribute is left out.
            // Any nonzero Time is always written.
            if (!(this.Time.Equals(System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture))) || this.HasTime) {
                writer.Write(" time=\"");
                WriteValue(writer, this.Time);
                writer.Write("\"");
            }
            #endregion Write attributes code
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
        }
        
        /// <summary>
        /// Deep copy of object
        /// </summary>
        public AudioCdTime CreateCopy() {
            #region Deep copy code
            // Values and presence flags are copied together so the copy writes the same attributes
            // as the original.
            AudioCdTime tmp = new AudioCdTime();
            tmp.Track = this.Track;
            tmp.HasTrack = this.HasTrack;
            tmp.Time = this.Time;
            tmp.HasTime = this.HasTime;
            return tmp;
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
