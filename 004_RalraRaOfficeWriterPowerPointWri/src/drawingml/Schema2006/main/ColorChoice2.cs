namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
using System.Xml;
using System.Xml.Serialization;


internal partial class ColorChoice2 : ElementBase, IListElement, IElementWriter {
        
        public ColorChoice2() {
        }
        
        /// <summary>
        /// Each recognised color child replaces the earlier kind, so with several color children
        /// Kind ends up as the last one read. The earlier choice objects stay set but are never
        /// written, because writing checks Kind.
        /// </summary>
        public ColorChoice2(System.Xml.XmlReader reader) :
                base(reader) {
            System.Xml.XmlReader localReader;
            localReader = reader;
            bool skipRead;
            skipRead = false;
            // Elements with any other local name are neither skipped nor parsed. The loop simply
            // reads on into their content, so their descendants are examined too.
            while (!(localReader.EOF)) {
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
                toSkip = base.ProcessElement(localReader);
                if ((toSkip != false)) {
                    localReader.Skip();
                    skipRead = true;
                    continue;
                }

                if ((localReader.LocalName == "srgbClr")) {
                    System.Xml.XmlReader readerSrgb;
                    // Each color is parsed from a reader limited to its own element. The first
                    // Read positions that reader on the element so the color's constructor sees
                    // its attributes.
                    readerSrgb = localReader.ReadSubtree();
                    readerSrgb.Read();
                    this.SrgbChoice = new SrgbColor(readerSrgb);
                    this.Kind = ColorKind.Srgb;
                }
                else if ((localReader.LocalName == "hslClr")) {
                    System.Xml.XmlReader readerHsl;
                    readerHsl = localReader.ReadSubtree();
                    readerHsl.Read();
                    this.HslChoice = new HslColor(readerHsl);
                    this.Kind = ColorKind.Hsl;
                }
                else if ((localReader.LocalName == "sysClr")) {
                    System.Xml.XmlReader readerSys;
                    readerSys = localReader.ReadSubtree();
                    readerSys.Read();
                    this.SysChoice = new ColorTransformSet(readerSys);
                    this.Kind = ColorKind.Sys;
                }
                else if ((localReader.LocalName == "schemeClr")) {
                    System.Xml.XmlReader readerScheme;
                    readerScheme = localReader.ReadSubtree();
                    readerScheme.Read();
                    this.SchemeChoice = new SchemeColor(readerScheme);
                    this.Kind = ColorKind.Scheme;
                }
                else if ((localReader.LocalName == "prstClr")) {
                    System.Xml.XmlReader readerPreset;
                    readerPreset = localReader.ReadSubtree();
                    readerPreset.Read();
                    this.PresetChoice = new ColorTransformsElement(readerPreset);
                    this.Kind = ColorKind.Preset;
                }
                else if ((localReader.LocalName == "scrgbClr")) {
                    System.Xml.XmlReader readerScrgb;
                    readerScrgb = localReader.ReadSubtree();
                    readerScrgb.Read();
                    this.ScrgbChoice = new SrgbColor2(readerScrgb);
                    this.Kind = ColorKind.Scrgb;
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
        
        void IElementWriter.WriteElement(System.IO.TextWriter w, string name, WriteContext context, bool trackEmpty) {
            this.WriteElement(w, name, context, trackEmpty);
        }
        
        public override void WriteElement(System.IO.TextWriter w, string name, WriteContext context) {
            base.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        void IElementWriter.WriteElement(System.IO.TextWriter w, string name, WriteContext context) {
            this.WriteElement(w, name, context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter w) {
        }

        void IElementWriter.WriteAttributes(System.IO.TextWriter w) {
            this.WriteAttributes(w);
        }
        
        /// <summary>
        /// Only the method whose kind matches Kind writes anything, so at most one color element is
        /// produced. The call order here does not affect the output.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter w, WriteContext context) {
            this.WriteScrgbColor(w, context);
            this.WriteSrgbColor(w, context);
            this.WriteHslColor(w, context);
            this.WriteSysColor(w, context);
            this.WriteSchemeColor(w, context);
            this.WritePresetColor(w, context);
        }

        void IElementWriter.WriteChildren(System.IO.TextWriter w, WriteContext context) {
            this.WriteChildren(w, context);
        }
        
        /// <summary>
        /// The newline goes out whenever the kind matches, even if the matching choice is null. In
        /// that case the output holds a blank line and no element.
        /// </summary>
        public void WriteScrgbColor(System.IO.TextWriter w, WriteContext context) {
            if ((this.Kind == ColorKind.Scrgb)) {
                w.Write("\n");
                if ((this.ScrgbChoice != null)) {
                    this.ScrgbChoice.Write(w, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteSrgbColor(System.IO.TextWriter w, WriteContext context) {
            if ((this.Kind == ColorKind.Srgb)) {
                w.Write("\n");
                if ((this.SrgbChoice != null)) {
                    this.SrgbChoice.Write(w, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteHslColor(System.IO.TextWriter w, WriteContext context) {
            if ((this.Kind == ColorKind.Hsl)) {
                w.Write("\n");
                if ((this.HslChoice != null)) {
                    this.HslChoice.Write(w, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteSysColor(System.IO.TextWriter w, WriteContext context) {
            if ((this.Kind == ColorKind.Sys)) {
                w.Write("\n");
                if ((this.SysChoice != null)) {
                    this.SysChoice.Write(w, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteSchemeColor(System.IO.TextWriter w, WriteContext context) {
            if ((this.Kind == ColorKind.Scheme)) {
                w.Write("\n");
                if ((this.SchemeChoice != null)) {
                    this.SchemeChoice.Write(w, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WritePresetColor(System.IO.TextWriter w, WriteContext context) {
            if ((this.Kind == ColorKind.Preset)) {
                w.Write("\n");
                if ((this.PresetChoice != null)) {
                    this.PresetChoice.Write(w, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        /// <summary>
        /// Every choice is copied, including the ones Kind makes inactive, so the copy writes the
        /// same output as the source and keeps the same stale values. Each choice type uses its own
        /// copy method.
        /// </summary>
        public ColorChoice2 Duplicate() {
            ColorChoice2 src = new ColorChoice2();
            src.ScrgbChoice = (this.ScrgbChoice != null) ? this.ScrgbChoice.CloneTyped() : null;
            src.SrgbChoice = (this.SrgbChoice != null) ? this.SrgbChoice.DeepCopy() : null;
            src.HslChoice = (this.HslChoice != null) ? this.HslChoice.DeepCopy() : null;
            src.SysChoice = (this.SysChoice != null) ? this.SysChoice.DeepClone() : null;
            src.SchemeChoice = (this.SchemeChoice != null) ? this.SchemeChoice.Clone() : null;
            src.PresetChoice = (this.PresetChoice != null) ? this.PresetChoice.DeepCopy() : null;
            src.Kind = this.Kind;
            return src;
        }
        
        /// <summary>
        /// Both the list interface and the base class clone through Duplicate, so all clone paths
        /// give the same deep copy.
        /// </summary>
        IListElement IListElement.Clone() {
            return Duplicate();
        }
        
        public override ElementBase CloneElement() {
            return Duplicate();
        }
}

}
