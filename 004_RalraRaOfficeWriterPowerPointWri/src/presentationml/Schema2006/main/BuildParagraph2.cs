/*
 * Holds a PresentationML build-paragraph element: spid, grpId and uiExpand attributes plus one
 * child that is either bldAsOne, kept as an UnknownElement, or bldSub, parsed as a drawingml
 * BuildList. The reading constructor fills the attributes and their Has flags, then scans child
 * elements, and BuildType records which of the two children was seen last. The write methods emit
 * the attributes and then only the child that BuildType selects. BuildType and the matching child
 * field must therefore be kept in step when either is changed.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
    using System.IO;
    using System.Xml.Serialization.Advanced;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    using BuildSub = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildList;

    internal partial class BuildParagraph2 : ElementBase {
        public BuildParagraph2() {
        }

        public BuildParagraph2(System.Xml.XmlReader reader) : 
                base(reader) {
            System.String @string = reader.GetAttribute("spid", "");
            if ((@string != null)) {
                if ((@string.Length > 0)) {
                    // SpId keeps the attribute text unchanged; HasSpId marks that the attribute
                    // was present and non-empty.
                    this.SpId = System.Convert.ToString(@string, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasSpId = true;
                }
            }
            @string = reader.GetAttribute("grpId", "");
            if ((@string != null)) {
                if ((@string.Length > 0)) {
                    // Parsed with the invariant culture as an unsigned 32-bit value, so text such
                    // as "-1" or "abc" makes Convert.ToUInt32 throw and construction fails.
                    this.GroupId = System.Convert.ToUInt32(@string, System.Globalization.CultureInfo.InvariantCulture);
                    this.HasGroupId = true;
                }
            }
            @string = reader.GetAttribute("uiExpand", "");
            if ((@string != null)) {
                if ((@string.Length > 0)) {
                    this.UiExpand = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(@string);
                    this.HasUiExpand = true;
                }
            }
            // The loop runs until the reader's EOF, so it relies on being given a reader limited
            // to this element, like the subtree readers built below for children.
            System.Xml.XmlReader subReader = reader;
            bool endOfSequence = false;
            while (!subReader.EOF) {
                if (!endOfSequence) {
                    subReader.Read();
                }
                endOfSequence = false;
                if ((subReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                // After the base class claims an element, Skip moves past it, and the next pass
                // leaves out Read so the following node is not lost.
                endOfSequence = base.ProcessElement(subReader);
                if (endOfSequence) {
                    subReader.Skip();
                }
                else if ((subReader.LocalName == "bldAsOne")) {
                    System.Xml.XmlReader elementReader = subReader.ReadSubtree();
                    elementReader.Read();
                    this.BldAsOne = new UnknownElement(elementReader);
                    // If both children appear, both fields are filled but the later one sets
                    // BuildType; for example, bldAsOne followed by bldSub writes back only bldSub.
                    this.BuildType = BuildParagraph2.BuildMode.AsOne;
                }
                else if ((subReader.LocalName == "bldSub")) {
                    System.Xml.XmlReader elementReader = subReader.ReadSubtree();
                    elementReader.Read();
                    this.BldSub = new BuildSub(elementReader);
                    this.BuildType = BuildParagraph2.BuildMode.Sub;
                }
            }
        }

        protected override void ResetState() {
            // Default for UiExpand, the same false value WriteAttributes compares against to
            // decide whether uiExpand is written.
            this.UiExpand = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.Write(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(System.IO.TextWriter writer) {
            // spid and grpId are written every time, whatever HasSpId and HasGroupId hold; only
            // uiExpand is left out, and only when it equals false and was not in the input.
            writer.Write(" spid=\"");
            ElementBase.WriteValue(writer, ((object)(this.SpId)));
            writer.Write("\"");
            writer.Write(" grpId=\"");
            ElementBase.WriteValue(writer, ((object)(this.GroupId)));
            writer.Write("\"");
            if ((RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.UiExpand, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) 
                        || this.HasUiExpand)) {
                writer.Write(" uiExpand=\"");
                ElementBase.WriteValue(writer, ((object)(this.UiExpand)));
                writer.Write("\"");
            }
        }

        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteBldAsOne(writer, context);
            this.WriteBldSub(writer, context);
        }

        public void WriteBldAsOne(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext encoder) {
            // Writes nothing unless BuildType is AsOne; with AsOne but a null BldAsOne, only the
            // newline is written.
            if ((this.BuildType == BuildParagraph2.BuildMode.AsOne)) {
                writer.Write("\n");
                if ((this.BldAsOne != null)) {
                    this.BldAsOne.Write(writer, "bldAsOne", "http://schemas.openxmlformats.org/presentationml/2006/main", encoder);
                }
            }
        }

        public void WriteBldSub(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext encoder) {
            // Same rule for the bldSub branch: output only when BuildType is Sub, and just a
            // newline if BldSub is null.
            if ((this.BuildType == BuildParagraph2.BuildMode.Sub)) {
                writer.Write("\n");
                if ((this.BldSub != null)) {
                    this.BldSub.Write(writer, "bldSub", "http://schemas.openxmlformats.org/presentationml/2006/main", encoder);
                }
            }
        }

        public BuildParagraph2 Duplicate() {
            BuildParagraph2 o = new BuildParagraph2();
            o.SpId = this.SpId;
            o.HasSpId = this.HasSpId;
            o.GroupId = this.GroupId;
            o.HasGroupId = this.HasGroupId;
            o.UiExpand = this.UiExpand;
            o.HasUiExpand = this.HasUiExpand;
            // Null children stay null. Otherwise bldAsOne is copied with CopyElement and bldSub
            // with CreateCopy, and BuildType is carried over so the copy writes the same child.
            o.BldAsOne = ((this.BldAsOne == null) 
                        ? null
                        : this.BldAsOne.CopyElement());
            o.BldSub = ((this.BldSub == null) 
                        ? null
                        : this.BldSub.CreateCopy());
            o.BuildType = this.BuildType;
            return o;
        }

        public override ElementBase CloneElement() {
            return this.Duplicate();
        }
    }
}
