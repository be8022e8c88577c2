/*
 * Reads and writes a slide id range element with unsigned st and end attributes and no child
 * content of its own. Parsing converts both attributes with the invariant culture and records in
 * HasStart and HasEnd which ones were present, while writing always emits both. Besides the
 * ElementBase overrides, the class implements IElementWriter explicitly and ICopyableElement
 * through Copy. Each of those members forwards to the matching public method, so callers holding
 * either interface reach the same writing and copying code.
 */
using System;
using System.Xml;
using System.Globalization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {

    internal partial class SlideIdRange : ElementBase, ICopyableElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {

    public SlideIdRange() {}


    public SlideIdRange(XmlReader reader) : base(reader) {
        // st and end are unqualified attributes, hence the empty namespace. For st="256"
        // end="300", Start becomes 256 and End 300, with HasStart and HasEnd set. A value that is
        // not a whole number throws FormatException, and one below zero or above 4294967295 throws
        // OverflowException.
        String __value = reader.GetAttribute("st", "");
        if (__value != null && __value.Length > 0) {
            Start = Convert.ToUInt32(__value, System.Globalization.CultureInfo.InvariantCulture);
            HasStart = true;
        }
        __value = reader.GetAttribute("end", "");
        if (__value != null && __value.Length > 0) {
            End = Convert.ToUInt32(__value, System.Globalization.CultureInfo.InvariantCulture);
            HasEnd = true;
        }

        // Only elements are offered to ProcessElement, and any it doesn't claim are passed over,
        // since this element stores no children.
        bool skipped = false;
        while (!reader.EOF) {
            if (!skipped) {
                reader.Read();
            }
            skipped = false;
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                skipped = this.ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                }
            }
        }
    }


    protected override void ResetState() {
    }

    protected override void InitializeState() {
    }

    protected override void ClearState() {
    }

        public override void WriteElement(TextWriter writer, string startTag, WriteContext nsmap, bool declareNamespaces) {
            WriteElementCore(writer, startTag, "http://schemas.openxmlformats.org/presentationml/2006/main",nsmap, declareNamespaces);
        }
        /// <summary>
        /// The fourth argument, named HasAttributes here, is passed through as declareNamespaces.
        /// </summary>
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string startTag, WriteContext nsmap, bool HasAttributes) {
            this.WriteElement(writer, startTag, nsmap, HasAttributes);
        }

      public override void WriteElement(TextWriter writer, string startTag, WriteContext nsmap) {
          WriteElementCore(writer, startTag, "http://schemas.openxmlformats.org/presentationml/2006/main",nsmap);
      }
      void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string startTag, WriteContext nsmap) {
          this.WriteElement(writer, startTag, nsmap);
      }

    /// <summary>
    /// Both attributes are written from Start and End regardless of HasStart and HasEnd.
    /// </summary>
    public override void WriteAttributes(TextWriter writer) {
        // Write attribute for start
        writer.Write(" st=\"");
        ElementBase.WriteValue(writer, this.Start);
        writer.Write("\"");
        // Write attribute for end
        writer.Write(" end=\"");
        ElementBase.WriteValue(writer, this.End);
        writer.Write("\"");
    }
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer) {
            this.WriteAttributes(writer);
        }

    public override void WriteChildren(TextWriter writer, WriteContext nsmap) {
    }
           void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, WriteContext nsmap) {
                this.WriteChildren(writer, nsmap);
         }

    //  Factory methods

      public SlideIdRange CreateCopy() {
        SlideIdRange clone = new SlideIdRange();
        clone.Start = this.Start;
        clone.HasStart = this.HasStart;
        clone.End = this.End;
        clone.HasEnd = this.HasEnd;

        return clone;
      }

      /// <summary>
      /// Copy returns the same field-by-field clone that CreateCopy and CloneElement produce.
      /// </summary>
      public ICopyableElement Copy() {
          return this.CreateCopy();
      }

      // return a deep copy of the element.
      public override ElementBase CloneElement() {
          return this.CreateCopy();
      }
    } // End class
} // End namespace
