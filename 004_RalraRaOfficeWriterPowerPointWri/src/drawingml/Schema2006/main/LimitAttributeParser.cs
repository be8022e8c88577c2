namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    ///<summary>
    ///Class that represents an element in the OOXML Specification.
    /// </summary>
    /// <remarks>
    /// Reads and writes the optional "lim" attribute.
    /// </remarks>
    internal partial class LimitAttributeParser : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase, IDuplicable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
		/// <summary>
		/// Default constructor
		/// </summary>
		public LimitAttributeParser()
        {
        }
		/// <summary>
		/// Initializes a new instance of the LimitAttributeParser class
		/// </summary>
		/// <param name="Reader">XmlReader which points to start of element</param>
		public LimitAttributeParser(global::System.Xml.XmlReader Reader) : 
				base(Reader)
		{
			string tmpVal;
			// The attribute is read with an empty namespace, so a prefixed lim attribute is not
			// picked up.
			tmpVal = Reader.GetAttribute("lim" , "");
            // An empty lim value is treated as absent, so it is neither kept nor written back.
            if (tmpVal != null && tmpVal.Length > 0)
            {
				// The value is kept as the original text rather than parsed, so it is written back
				// unchanged.
				this.lim = global::System.Convert.ToString(tmpVal, global::System.Globalization.CultureInfo.InvariantCulture);
				// This flag, not the stored text, records whether the attribute was present; every
				// writer and clone checks it.
				this.limSpecified = true;
            }

            global::System.Xml.XmlReader xreader = Reader;
            bool readNextNode = true;

            // The loop runs to the end of the reader, not to this element's end tag, so it
            // consumes every following node.
            while (!xreader.EOF)
            {
                // After Skip the reader already sits on the next node, so this Read is suppressed
                // once to avoid losing a sibling.
                if (readNextNode)
                    xreader.Read();

                readNextNode = true;

                if (!(xreader.NodeType == global::System.Xml.XmlNodeType.Element))
                    continue;

                // Only elements the base helper accepts are skipped whole; any other element is
                // entered node by node.
                if (!ProcessElement(xreader))
                    continue;

				xreader.Skip();
                readNextNode = false;
            }
        }
		/// <summary>
		/// Reset all the attributes to default values
		/// </summary>
		protected override void ResetState()
		{
			// Only the flag is cleared; the stored text remains but is ignored while the flag is
			// false.
			limSpecified = false;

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
		/// Overloaded Save function for the class LimitAttributeParser.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		/// <param name="qualifiedName">Qualified name of the Element. Eg. if the Element is &lt; r:id &gt; then "r" is the name space and "id" is the Element name.</param>
		/// <param name="context">Context of the write operation.</param>
		public override void WriteElement(global::System.IO.TextWriter Writer, string qualifiedName, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(Writer, qualifiedName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(global::System.IO.TextWriter Writer, string qualifiedName, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext type, bool quoteAttributes)
        {
            this.WriteElement(Writer, qualifiedName, type, quoteAttributes);
        }

		/// <summary>
		/// Overloaded Save function for the class LimitAttributeParser.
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
		/// Writes the attributes from the current instance of the LimitAttributeParser class.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		public override void WriteAttributes(global::System.IO.TextWriter Writer)
		{
            // With the flag false nothing is written, so an absent or empty lim never appears in
            // the output.
            if (this.limSpecified)
            {
                Writer.Write(" lim=\"");
                // The value goes through the shared base helper rather than straight to the
                // writer.
                global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteValue(Writer, this.lim);

                Writer.Write("\"");
            }
        }

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(global::System.IO.TextWriter Writer)
        {
            this.WriteAttributes(Writer);
        }

		/// <summary>
		/// Writes the child elements of the class LimitAttributeParser.
		/// </summary>
		/// <param name="Writer">TextWriter instance where the contents of the current instance will be written.</param>
		public override void WriteChildren(global::System.IO.TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
        }

        void global::RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(global::System.IO.TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext type)
        {
            this.WriteChildren(Writer, type);
        }

        public global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LimitAttributeParser Clone()
        {
            LimitAttributeParser Result = new LimitAttributeParser();

            // The text is copied only with the flag set, so a clone of an element without lim has
            // neither.
            if (this.limSpecified)
            {
                Result.limSpecified = true;
                Result.lim = this.lim;
            }

            return Result;
        }

        /// <summary>
        /// Both duplicate entry points go through Clone, so the lim value and its flag are copied
        /// on either path.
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
