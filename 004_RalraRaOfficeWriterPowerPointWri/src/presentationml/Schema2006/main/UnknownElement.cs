/*
 * Stands for an element whose content is not modelled. Parsing reads through to the end of the
 * reader and lets ProcessElement see each element, skipping those it rejects, but this class keeps
 * nothing itself. Output is the element name in the presentationml namespace with no attributes or
 * children. The IElementWriter methods are implemented explicitly and forward to the ElementBase
 * virtuals. Every clone path returns a new empty instance.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    
    
    internal class UnknownElement : ElementBase, IPlaceholderFactory, IEmptyFactory, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
        
        public UnknownElement() {
        }
        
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
                // No continue is needed after Skip, because nothing else in the loop body follows
                // it.
                skipped = ((ElementBase)(this)).ProcessElement(xmlReader);
                if ((skipped == true)) {
                    xmlReader.Skip();
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        /// <summary>
        /// The cast does not change virtual dispatch, so this call reaches the override above
        /// rather than looping back into the interface method.
        /// </summary>
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag) {
            ((ElementBase)(this)).WriteElement(writer, name, context, flag);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            ((ElementBase)(this)).WriteElement(writer, name, context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer) {
            ((ElementBase)(this)).WriteAttributes(writer);
        }
        
        /// <summary>
        /// Writes nothing, so the output element is empty whatever the input contained.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            ((ElementBase)(this)).WriteChildren(writer, context);
        }
        
        /// <summary>
        /// Nothing is parsed into fields, so a new default instance is the whole copy.
        /// </summary>
        public UnknownElement CopyElement() {
            UnknownElement copy = new UnknownElement();
            return copy;
        }
        
        /// <summary>
        /// Both factory interfaces clone through CopyElement, so either route yields a separate
        /// empty UnknownElement.
        /// </summary>
        IPlaceholderFactory IPlaceholderFactory.Clone() {
            return this.CopyElement();
        }
        
        IEmptyFactory IEmptyFactory.Clone() {
            return this.CopyElement();
        }
        
        public override ElementBase CloneElement() {
            return this.CopyElement();
        }
    }
}
