namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    ///<summary>
    ///Class that represents an element in the OOXML Specification.
    /// </summary>
    internal class ChildElementsParser : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase, IDuplicable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
		/// <summary>
		/// Default constructor
		/// </summary>
		public ChildElementsParser()
        {
        }
		/// <summary>
		/// Initializes a new instance of the ChildElementsParser class
		/// </summary>
		/// <param name="Reader">XmlReader which points to start of element</param>
		public ChildElementsParser(global::System.Xml.XmlReader Reader) : 
				base(Reader)
		{
            // The reader is positioned on this element's start tag when the base constructor
            // returns, so the first Read moves into its content.
            global::System.Xml.XmlReader xreader = Reader;
            bool readNextNode = true;

            // The loop runs to the end of the reader rather than to this element's end tag, so it
            // consumes every node that follows in the stream.
            while (!xreader.EOF)
            {
                // After Skip the reader already rests on the next node, so reading again would
                // pass over a sibling unseen.
                if (readNextNode)
                    xreader.Read();

                readNextNode = true;

                // Text, whitespace, comments and end tags are stepped over without inspection.
                if (!(xreader.NodeType == global::System.Xml.XmlNodeType.Element))
                    continue;

                // Only elements the base helper accepts are skipped as a whole subtree; any other
                // element is entered node by node.
                if (!ProcessElement(xreader))
                    continue;

				// Skip moves past the whole subtree, so nothing inside a skipped element is kept.
				xreader.Skip();
                readNextNode = false;
            }
        }
		/// <summary>
		/// Reset all the attributes to default values
		/// </summary>
		protected override void ResetState()
		{
		}
		/// <summary>
		/// Initialize all the attributes with the default values
		/// </summary>
		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}
		/// <summary>
		/// Overloaded Save function for the class ChildElementsParser.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		/// <param name="qualifiedName">Qualified name of the Element. Eg. if the Element is &lt; r:id &gt; then "r" is the name space and "id" is the Element name.</param>
		/// <param name="context">Context of the write operation.</param>
		public override void WriteElement(global::System.IO.TextWriter Writer, string qualifiedName, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			// Every element of this class is written in the drawingml 2006 main namespace,
			// whatever prefix the qualified name carries.
			WriteElementCore(Writer, qualifiedName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

        /// <summary>
        /// The explicit interface members only forward to the public overrides, so a subclass
        /// override is honoured through either path.
        /// </summary>
        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter Writer, string qualifiedName, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext type, bool quoteAttributes)
        {
            this.WriteElement(Writer, qualifiedName, type, quoteAttributes);
        }

		/// <summary>
		/// Overloaded Save function for the class ChildElementsParser.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		/// <param name="qualifiedName">Qualified name of the Element. Eg. if the Element is &lt; r:id &gt; then "r" is the name space and "id" is the Element name.</param>
		/// <param name="context">Context of the write operation.</param>
		public override void WriteElement(global::System.IO.TextWriter Writer, string qualifiedName, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			WriteElementCore(Writer, qualifiedName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter Writer, string qualifiedName, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext type)
        {
            this.WriteElement(Writer, qualifiedName, type);
        }

		/// <summary>
		/// Writes the attributes from the current instance of the ChildElementsParser class.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		public override void WriteAttributes(global::System.IO.TextWriter Writer)
		{
        }

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(global::System.IO.TextWriter Writer)
        {
            this.WriteAttributes(Writer);
        }

		/// <summary>
		/// Writes the child elements of the class ChildElementsParser.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		public override void WriteChildren(global::System.IO.TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
        }

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(global::System.IO.TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext type)
        {
            this.WriteChildren(Writer, type);
        }

        /// <summary>
        /// The copy carries no state because this element holds neither attributes nor children.
        /// </summary>
        public global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ChildElementsParser CreateNew()
        {
            ChildElementsParser Result = new ChildElementsParser();

            return Result;
        }

        /// <summary>
        /// Both duplicate entry points return a fresh element from CreateNew.
        /// </summary>
        IDuplicable IDuplicable.Duplicate()
        {
            return CreateNew();
        }

        public override global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
        {
            return CreateNew();
        }
    }
}
