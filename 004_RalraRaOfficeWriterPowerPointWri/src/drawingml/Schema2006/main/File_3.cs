using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
#if DUPLICATE_RENDERING // second rendering of TextFont; TextFont.cs is built
    internal partial class TextFont : ElementBase, ITextFontCopy, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {

        public TextFont() {
        }

        /// <summary>
        /// Reads the four attributes first, then drains the remaining nodes. An attribute that is
        /// absent or empty leaves both the value and its Specified flag untouched.
        /// </summary>
        public TextFont(System.Xml.XmlReader reader) : 
                base(reader) {
            string str = reader.GetAttribute("typeface", "");
            if ((str != null)) {
                if ((str.Length > 0)) {
                    this.typeface = System.Convert.ToString(str, System.Globalization.CultureInfo.InvariantCulture);
                    this.typefaceSpecified = true;
                }
            }
            str = reader.GetAttribute("panose", "");
            if ((str != null)) {
                if ((str.Length > 0)) {
                    this.panose = System.Convert.ToString(str, System.Globalization.CultureInfo.InvariantCulture);
                    this.panoseSpecified = true;
                }
            }
            str = reader.GetAttribute("pitchFamily", "");
            if ((str != null)) {
                if ((str.Length > 0)) {
                    // Convert.ToSByte throws on text outside -128..127 or on non-numeric text, so
                    // a malformed pitchFamily fails the whole parse rather than being skipped.
                    this.pitchFamily = System.Convert.ToSByte(str, System.Globalization.CultureInfo.InvariantCulture);
                    this.pitchFamilySpecified = true;
                }
            }
            str = reader.GetAttribute("charset", "");
            if ((str != null)) {
                if ((str.Length > 0)) {
                    this.charset = System.Convert.ToSByte(str, System.Globalization.CultureInfo.InvariantCulture);
                    this.charsetSpecified = true;
                }
            }
            // flag records that Skip already advanced the reader to the next node; the next pass
            // must not call Read again, or the sibling after a handled element would be lost.
            bool skipped = false;
            // Loops until end of input. This assumes the reader is positioned on a subtree of this
            // element, as the ColorElement constructor sets up with ReadSubtree, so EOF means the
            // element's end.
            while (!reader.EOF) {
                if ((skipped == false)) {
                    reader.Read();
                }
                skipped = false;
                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    skipped = base.ProcessElement(reader);
                    if (skipped) {
                        reader.Skip();
                    }
                }
            }
        }

        /// <summary>
        /// These defaults mirror the comparisons in WriteAttributes: pitchFamily 0 and charset 1
        /// are the values that are left out on write. Changing one here means changing the other.
        /// </summary>
        protected override void ResetState() {
            this.pitchFamily = System.Convert.ToSByte("0", System.Globalization.CultureInfo.InvariantCulture);
            this.charset = System.Convert.ToSByte("1", System.Globalization.CultureInfo.InvariantCulture);
            this.panoseSpecified = false;
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        public override void WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces, bool declareNamespaces) {
            base.WriteElementCore(writer, tag_name, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            base.WriteElementCore(writer, tag_name, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
        }

        public override void WriteAttributes(System.IO.TextWriter w) {
            // typeface is always written, even when it was never read or set, so the output
            // carries the attribute in every case.
            w.Write(" typeface=\"");
            ElementBase.WriteValue(w, ((object)(this.typeface)));
            w.Write("\"");
            // pitchFamily is written when it differs from its default of 0 or was present on read,
            // so an explicit 0 from the source survives a round trip while an unset field is left
            // out.
            if (((this.pitchFamily != System.Convert.ToSByte("0", System.Globalization.CultureInfo.InvariantCulture)) || this.pitchFamilySpecified)) {
                w.Write(" pitchFamily=\"");
                ElementBase.WriteValue(w, ((object)(this.pitchFamily)));
                w.Write("\"");
            }
            // Same rule with a default of 1: an unset charset is omitted, but a charset read as 1
            // is still written because charsetSpecified is true.
            if (((this.charset != System.Convert.ToSByte("1", System.Globalization.CultureInfo.InvariantCulture)) || this.charsetSpecified)) {
                w.Write(" charset=\"");
                ElementBase.WriteValue(w, ((object)(this.charset)));
                w.Write("\"");
            }
            // panose has no default to compare against, so only the Specified flag decides;
            // ResetDefaults clears it, which keeps a fresh instance from writing an empty panose.
            if (this.panoseSpecified) {
                w.Write(" panose=\"");
                ElementBase.WriteValue(w, ((object)(this.panose)));
                w.Write("\"");
            }
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter w) {
            this.WriteAttributes(w);
        }

        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            this.WriteChildren(writer, namespaces);
        }

        public TextFont Copy() {
            TextFont obj = new TextFont();
            obj.typeface = this.typeface;
            obj.typefaceSpecified = this.typefaceSpecified;
            obj.pitchFamily = this.pitchFamily;
            obj.pitchFamilySpecified = this.pitchFamilySpecified;
            obj.charset = this.charset;
            obj.charsetSpecified = this.charsetSpecified;
            // panose is copied only when specified, so the copy's panose stays at its own initial
            // value otherwise; this matches the writer, which ignores panose unless
            // panoseSpecified is set.
            if (this.panoseSpecified) {
                obj.panoseSpecified = true;
                obj.panose = this.panose;
            }
            return obj;
        }

        public ITextFontCopy CopyTextFont() {
            return this.Copy();
        }

        public override ElementBase CloneElement() {
            return this.Copy();
        }
    }
#endif

    internal partial class ColorElement : ElementBase, IColorElementCopy, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {

        public ColorElement() {
        }

        /// <summary>
        /// Only the last recognised color child determines colorChoice; earlier ones stay in their
        /// fields but are not written, because each Write method checks colorChoice.
        /// </summary>
        public ColorElement(System.Xml.XmlReader reader) : 
                base(reader) {
            string str = reader.GetAttribute("idx", "");
            if ((str != null)) {
                if ((str.Length > 0)) {
                    this.index = ColorIndexParser.Parse(str);
                    this.indexSpecified = true;
                }
            }
            // Each color child is parsed from its own ReadSubtree reader, so the child
            // constructor's loop stops at that child's end tag. The shared variable just holds the
            // latest one.
            System.Xml.XmlReader subtreeReader = null;
            bool skipped = false;
            while (!reader.EOF) {
                if ((skipped == false)) {
                    reader.Read();
                }
                skipped = false;
                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    skipped = base.ProcessElement(reader);
                    if (skipped) {
                        reader.Skip();
                    }
                    else if ((reader.LocalName == "scrgbClr")) {
                        subtreeReader = reader.ReadSubtree();
                        // Moves the subtree reader onto the child's start element so its
                        // constructor can read the attributes from there.
                        subtreeReader.Read();
                        this.scrgbColor = new SrgbColor2(subtreeReader);
                        this.colorChoice = ColorElement.ColorChoiceType.ScrgbClr;
                    }
                    else if ((reader.LocalName == "srgbClr")) {
                        subtreeReader = reader.ReadSubtree();
                        subtreeReader.Read();
                        this.srgbColor = new SrgbColor(subtreeReader);
                        this.colorChoice = ColorElement.ColorChoiceType.SrgbClr;
                    }
                    else if ((reader.LocalName == "hslClr")) {
                        subtreeReader = reader.ReadSubtree();
                        subtreeReader.Read();
                        this.hslColor = new HslColor(subtreeReader);
                        this.colorChoice = ColorElement.ColorChoiceType.HslClr;
                    }
                    else if ((reader.LocalName == "sysClr")) {
                        subtreeReader = reader.ReadSubtree();
                        subtreeReader.Read();
                        this.sysColor = new ColorTransformSet(subtreeReader);
                        this.colorChoice = ColorElement.ColorChoiceType.SysClr;
                    }
                    else if ((reader.LocalName == "schemeClr")) {
                        subtreeReader = reader.ReadSubtree();
                        subtreeReader.Read();
                        this.schemeColor = new SchemeColor(subtreeReader);
                        this.colorChoice = ColorElement.ColorChoiceType.SchemeClr;
                    }
                    else if ((reader.LocalName == "prstClr")) {
                        subtreeReader = reader.ReadSubtree();
                        subtreeReader.Read();
                        this.presetColor = new ColorTransformsElement(subtreeReader);
                        this.colorChoice = ColorElement.ColorChoiceType.PrstClr;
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

        public override void WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces, bool declareNamespaces) {
            base.WriteElementCore(writer, tag_name, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces, declareNamespaces);
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces, bool recurse) {
            this.WriteElement(writer, tag_name, namespaces, recurse);
        }

        public override void WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            base.WriteElementCore(writer, tag_name, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            this.WriteElement(writer, tag_name, namespaces);
        }

        /// <summary>
        /// idx is always written, whether or not it was read, because no Specified check guards it.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter w) {
            w.Write(" idx=\"");
            ElementBase.WriteValue(w, ((object)(this.index)));
            w.Write("\"");
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter w) {
            this.WriteAttributes(w);
        }

        /// <summary>
        /// At most one of these writes anything, since each is gated on colorChoice; the fixed
        /// order only matters if that invariant is broken.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            this.WriteScrgbColor(writer, namespaces);
            this.WriteSrgbColor(writer, namespaces);
            this.WriteHslColor(writer, namespaces);
            this.WriteSysColor(writer, namespaces);
            this.WriteSchemeColor(writer, namespaces);
            this.WritePresetColor(writer, namespaces);
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            this.WriteChildren(writer, namespaces);
        }

        public void WriteScrgbColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            if ((this.colorChoice == ColorElement.ColorChoiceType.ScrgbClr)) {
                // The newline is written when the choice matches even if the field is null, so an
                // unset color yields a blank line and no element.
                writer.Write("\n");
                if ((this.scrgbColor != null)) {
                    this.scrgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
                }
            }
        }

        public void WriteSrgbColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            if ((this.colorChoice == ColorElement.ColorChoiceType.SrgbClr)) {
                writer.Write("\n");
                if ((this.srgbColor != null)) {
                    this.srgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
                }
            }
        }

        public void WriteHslColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            if ((this.colorChoice == ColorElement.ColorChoiceType.HslClr)) {
                writer.Write("\n");
                if ((this.hslColor != null)) {
                    this.hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
                }
            }
        }

        public void WriteSysColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            if ((this.colorChoice == ColorElement.ColorChoiceType.SysClr)) {
                writer.Write("\n");
                if ((this.sysColor != null)) {
                    this.sysColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
                }
            }
        }

        public void WriteSchemeColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            if ((this.colorChoice == ColorElement.ColorChoiceType.SchemeClr)) {
                writer.Write("\n");
                if ((this.schemeColor != null)) {
                    this.schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
                }
            }
        }

        public void WritePresetColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            if ((this.colorChoice == ColorElement.ColorChoiceType.PrstClr)) {
                writer.Write("\n");
                if ((this.presetColor != null)) {
                    this.presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
                }
            }
        }

        /// <summary>
        /// Each color field is deep-copied independently, including ones not selected by
        /// colorChoice, so the clone keeps the same inactive values as the source.
        /// </summary>
        public ColorElement CloneColor() {
            ColorElement obj = new ColorElement();
            obj.index = this.index;
            obj.indexSpecified = this.indexSpecified;
            obj.scrgbColor = ((this.scrgbColor == null) ? null : this.scrgbColor.DeepCopy());
            obj.srgbColor = ((this.srgbColor == null) ? null : this.srgbColor.DeepCopy());
            obj.hslColor = ((this.hslColor == null) ? null : this.hslColor.DeepCopy());
            obj.sysColor = ((this.sysColor == null) ? null : this.sysColor.DeepClone());
            obj.schemeColor = ((this.schemeColor == null) ? null : this.schemeColor.Clone());
            obj.presetColor = ((this.presetColor == null) ? null : this.presetColor.DeepCopy());
            obj.colorChoice = this.colorChoice;
            return obj;
        }

        public IColorElementCopy CopyColorElement() {
            return this.CloneColor();
        }

        public override ElementBase CloneElement() {
            return this.CloneColor();
        }
    }

    internal partial class ColorModifierSet : ElementBase, ColorTransformChoice, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {

        public ColorModifierSet() {
        }

        /// <summary>
        /// The element carries no attributes or children of its own; the loop only consumes the
        /// subtree so the caller's reader ends past this element.
        /// </summary>
        public ColorModifierSet(System.Xml.XmlReader reader) : 
                base(reader) {
            bool skipped = false;
            while (!reader.EOF) {
                if ((skipped == false)) {
                    reader.Read();
                }
                skipped = false;
                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    skipped = base.ProcessElement(reader);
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

        public override void WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces, bool declareNamespaces) {
            base.WriteElementCore(writer, tag_name, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces, declareNamespaces);
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces, bool recurse) {
            this.WriteElement(writer, tag_name, namespaces, recurse);
        }

        public override void WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            base.WriteElementCore(writer, tag_name, "http://schemas.openxmlformats.org/drawingml/2006/main", namespaces);
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string tag_name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            this.WriteElement(writer, tag_name, namespaces);
        }

        public override void WriteAttributes(System.IO.TextWriter w) {
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter w) {
            this.WriteAttributes(w);
        }

        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
        }

        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext namespaces) {
            this.WriteChildren(writer, namespaces);
        }

        /// <summary>
        /// There is no state to carry over, so a fresh instance is a full copy.
        /// </summary>
        public ColorModifierSet Copy() {
            ColorModifierSet obj = new ColorModifierSet();
            return obj;
        }

        public ColorTransformChoice CopyColorTransform() {
            return this.Copy();
        }

        public override ElementBase CloneElement() {
            return this.Copy();
        }
    }
}
