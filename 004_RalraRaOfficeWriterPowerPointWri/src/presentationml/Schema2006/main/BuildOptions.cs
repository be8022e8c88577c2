/*
 * Holds a PresentationML build-options element: an on/off mod attribute and a list of ext
 * children, read from an XmlReader and written back as text. The reading constructor takes mod
 * from the current element, then walks the child nodes, offering each element to the base class
 * first and collecting ext elements as UriExtension objects. WriteAttributes emits mod and
 * WriteChildren emits the extensions in stored order; Duplicate builds a separate object with
 * deep-copied extensions.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization.Advanced;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class BuildOptions : ElementBase {
        public BuildOptions() {
        }

        public BuildOptions(System.Xml.XmlReader reader) : 
                base(reader) {
            // A missing attribute (null) and an empty one are treated alike: Mode is left as it
            // was and HasMode stays false.
            System.String @string = reader.GetAttribute("mod", "");
            if ((@string != null)) {
                if ((@string.Length > 0)) {
                    this.Mode = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(@string);
                    // HasMode records that mod was in the input, so WriteAttributes writes it back
                    // even when its value is the false default.
                    this.HasMode = true;
                }
            }
            System.Xml.XmlReader subReader = reader;
            bool endOfSequence = false;
            while (!subReader.EOF) {
                if (!endOfSequence) {
                    // Read is skipped right after Skip, because Skip already leaves the reader on
                    // the next node and reading again would pass over it.
                    subReader.Read();
                }
                endOfSequence = false;
                if ((subReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                // An element the base class claims is skipped as a whole; elements taken by
                // neither the base nor the ext branch are not stored.
                endOfSequence = base.ProcessElement(subReader);
                if (endOfSequence) {
                    subReader.Skip();
                }
                else if ((subReader.LocalName == "ext")) {
                    if ((this.Extensions == null)) {
                        this.Extensions = new System.Collections.Generic.List<UriExtension>();
                    }
                    // The child gets its own subtree reader, moved onto the ext start tag by Read,
                    // so UriExtension's constructor stops at the end of that child.
                    System.Xml.XmlReader elementReader = subReader.ReadSubtree();
                    elementReader.Read();
                    UriExtension value = new UriExtension(elementReader);
                    this.Extensions.Add(value);
                }
            }
        }

        protected override void ResetState() {
            this.Mode = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
            this.Extensions = new System.Collections.Generic.List<UriExtension>();
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.Write(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(System.IO.TextWriter writer) {
            // For example, a new object with Mode false and HasMode false writes no mod, while one
            // parsed from mod="false" writes it back.
            if ((RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.Mode, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) 
                        || this.HasMode)) {
                writer.Write(" mod=\"");
                ElementBase.WriteValue(writer, ((object)(this.Mode)));
                writer.Write("\"");
            }
        }

        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteExtensions(writer, context);
        }

        public void WriteExtensions(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext encoder) {
            if ((this.Extensions != null)) {
                foreach (UriExtension item in this.Extensions) {
                    // A newline precedes every entry, so a null entry leaves only the newline.
                    writer.Write("\n");
                    if ((item != null)) {
                        item.Write(writer, "ext", "http://schemas.openxmlformats.org/presentationml/2006/main", encoder);
                    }
                }
            }
        }

        public BuildOptions Duplicate() {
            BuildOptions o = new BuildOptions();
            o.Mode = this.Mode;
            o.HasMode = this.HasMode;
            // Both this.Extensions and o.Extensions must be non-null here, since one is enumerated
            // and the other added to without a check.
            foreach (UriExtension item in this.Extensions) {
                o.Extensions.Add(((UriExtension)(item.DeepCopy())));
            }
            return o;
        }

        public override ElementBase CloneElement() {
            return this.Duplicate();
        }
    }
}
