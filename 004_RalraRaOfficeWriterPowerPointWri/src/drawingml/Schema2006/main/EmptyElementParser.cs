namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    ///<summary>
    ///Class that represents an element in the OOXML Specification.
    /// </summary>
    internal class EmptyElementParser : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase, IDuplicable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
		/// <summary>
		/// Default constructor
		/// </summary>
		public EmptyElementParser()
        {
        }
		/// <summary>
		/// Initializes a new instance of the EmptyElementParser class
		/// </summary>
		/// <param name="Reader">XmlReader which points to start of element</param>
		public EmptyElementParser(global::System.Xml.XmlReader Reader) : 
				base(Reader)
		{
            // The reader is on this element's start tag when the base constructor returns, so the
            // first Read moves into its content.
            global::System.Xml.XmlReader xreader = Reader;
            bool readNextNode = true;

            // The loop stops only at the end of the reader, not at this element's end tag, so
            // every later node is consumed.
            while (!xreader.EOF)
            {
                // Once Skip has left the reader on the next node, this Read is passed over once so
                // that node is still examined.
                if (readNextNode)
                    xreader.Read();

                readNextNode = true;

                // Only element nodes are considered; text, comments and end tags are stepped over.
                if (!(xreader.NodeType == global::System.Xml.XmlNodeType.Element))
                    continue;

                // Elements the base helper does not accept are entered rather than skipped whole.
                if (!ProcessElement(xreader))
                    continue;

				// Skip drops the whole subtree, since this element keeps no content.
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
		/// Overloaded Save function for the class EmptyElementParser.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		/// <param name="qualifiedName">Qualified name of the Element. Eg. if the Element is &lt; r:id &gt; then "r" is the name space and "id" is the Element name.</param>
		/// <param name="context">Context of the write operation.</param>
		public override void WriteElement(global::System.IO.TextWriter Writer, string qualifiedName, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			// Output always uses the drawingml 2006 main namespace whatever prefix the qualified
			// name carries.
			WriteElementCore(Writer, qualifiedName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter Writer, string qualifiedName, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext type, bool quoteAttributes)
        {
            this.WriteElement(Writer, qualifiedName, type, quoteAttributes);
        }

		/// <summary>
		/// Overloaded Save function for the class EmptyElementParser.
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
		/// Writes the attributes from the current instance of the EmptyElementParser class.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		public override void WriteAttributes(global::System.IO.TextWriter Writer)
		{
		}

        /// <summary>
        /// The explicit interface members forward to the public overrides, so a subclass override
        /// is honoured through either path.
        /// </summary>
        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(global::System.IO.TextWriter Writer)
        {
            this.WriteAttributes(Writer);
        }

		/// <summary>
		/// Writes the child elements of the class EmptyElementParser.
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
        /// The clone is a bare new instance because this element carries no attributes or children.
        /// </summary>
        public global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyElementParser Clone()
        {
            EmptyElementParser Result = new EmptyElementParser();

            return Result;
        }

        /// <summary>
        /// Both duplicate entry points return the result of Clone.
        /// </summary>
        IDuplicable IDuplicable.Duplicate()
        {
            return Clone();
        }

        public override global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
        {
            return Clone();
        }
    }
}
