namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    
    
    /// <summary>
    /// An element with no attributes or content of its own; reading it consumes its subtree and
    /// keeps nothing, and writing it produces only the element itself.
    /// </summary>
    internal class UnknownElement : ElementBase, IPlaceholderFactory, IEmptyFactory, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
        
        public UnknownElement() {
        }
        
        /// <summary>
        /// Every element inside is either skipped by the base class or stepped over, so nested
        /// content is discarded.
        /// </summary>
        public UnknownElement(System.Xml.XmlReader reader) : 
                base(reader) {
            System.Xml.XmlReader xmlReader = reader;
            bool skipped = false;
            while (!xmlReader.EOF) {
                if ((skipped == false)) {
                    xmlReader.Read();
                }
                skipped = false;
                if ((xmlReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                skipped = ((ElementBase)(this)).ᜀ(xmlReader);
                // After Skip() the loop does not re-read, so the node after the skipped subtree is
                // examined next.
                if ((skipped == true)) {
                    xmlReader.Skip();
                }
            }
        }
        
        protected override void ResetFields() {
        }
        
        protected override void InitializeChildren() {
        }
        
        protected override void ValidateState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag) {
            this.ᜀ(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, flag);
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.ᜂ(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag) {
            ((ElementBase)(this)).WriteElement(writer, name, context, flag);
        }
        
        public override void WriteElementDefault(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.ᜀ(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.ᜃ(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            ((ElementBase)(this)).WriteElementDefault(writer, name, context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.ᜄ(System.IO.TextWriter writer) {
            ((ElementBase)(this)).WriteAttributes(writer);
        }
        
        public override void WriteContent(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.ᜅ(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            ((ElementBase)(this)).WriteContent(writer, context);
        }
        
        /// <summary>
        /// A fresh instance is an exact copy because the element carries no state.
        /// </summary>
        public UnknownElement CopyElement() {
            UnknownElement copy = new UnknownElement();
            return copy;
        }
        
        /// <summary>
        /// Both factory interfaces hand out a new copy instead of this instance.
        /// </summary>
        IPlaceholderFactory IPlaceholderFactory.ᜀ() {
            return this.CopyElement();
        }
        
        IEmptyFactory IEmptyFactory.ᜀ() {
            return this.CopyElement();
        }
        
        public override ElementBase Copy() {
            return this.CopyElement();
        }
    }
}
