/*
 * Models an element that holds a relationship reference in its r:embed attribute plus an optional
 * name. The element is read from an XmlReader and written back as text in the DrawingML main
 * namespace. The reader constructor captures both attributes, then drains the reader and hands
 * each child element to the base's ProcessElement. The writer methods emit the attributes and no
 * children, and the clone methods copy the two values together with their Specified flags.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class EmbedReference : ElementBase, IDeepCopyable2, IElementWriter
	{
		public EmbedReference( ) 
		{ 
		} 
		
		public EmbedReference(System.Xml.XmlReader reader) : base(reader) 
		{ 
			// The embed attribute is looked up in the relationships namespace, so an unqualified
			// embed attribute is not picked up. An empty value counts as absent and leaves
			// embedIdSpecified false.
			String attr = reader.GetAttribute("embed", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					embedId = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
					embedIdSpecified = true; 
				} 
			} 
			attr = reader.GetAttribute("name", "");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					nameText = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
					nameSpecified = true; 
				} 
			} 
			// skipped records that Skip has already moved the reader past an element, so the next
			// pass must not call Read again or it would step over the node that follows.
			bool skipped = false;
			while ( !reader.EOF ) {
				if ( !skipped ) reader.Read();
				skipped = false;
				if ( reader.NodeType == XmlNodeType.Element ) {
					skipped = ProcessElement(reader);
					if ( skipped ) reader.Skip();
				} 
			} 
		} 
		
		protected override void ResetState() 
		{ 
			nameText = "";
		} 
		
		protected override void InitializeState() 
		{ 
		} 
		
		protected override void ClearState() 
		{ 
		} 
		
		public override void WriteElement(System.IO.TextWriter writer, String tagName, WriteContext nsa, bool declareNamespaces )
		{
			WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", nsa, declareNamespaces); 
		} 
		
		void IElementWriter.WriteElement(System.IO.TextWriter writer, String tagName, WriteContext nsa, bool forceAll )
		{ 
			WriteElement(writer, tagName, nsa, forceAll); 
		} 
		
		public override void WriteElement(System.IO.TextWriter writer, String tagName, WriteContext nsa)
		{
			Write(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", nsa); 
		} 
		
		void IElementWriter.WriteElement(System.IO.TextWriter writer, String tagName, WriteContext nsa)
		{ 
			WriteElement(writer, tagName, nsa); 
		} 
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{ 
			// r:embed is written every time, even when the input had none, and the r prefix is
			// fixed here rather than taken from the WriteContext.
			writer.Write(" r:embed=\"");
			ElementBase.WriteValue(writer, embedId);
			writer.Write("\"");
			// name is written when it is non-empty or was read from the input; with an empty value
			// and no flag it is left out.
			if ( nameText != "" || nameSpecified ) 
			{ 
				writer.Write(" name=\"");
				ElementBase.WriteValue(writer, nameText);
				writer.Write("\"");
			} 
		} 
		
		void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			WriteAttributes(writer); 
		} 
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext nsa)
		{} 
		
		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext nsa)
		{
			WriteChildren(writer, nsa); 
		} 
		
		public EmbedReference CloneEmbedReference( )
		{ 
			EmbedReference copy = new EmbedReference();
			copy.embedId = embedId;
			copy.embedIdSpecified = embedIdSpecified;
			copy.nameText = nameText;
			copy.nameSpecified = nameSpecified;
			return copy; 
		} 
		
		public IDeepCopyable2 DeepCopy( ) {
			return CloneEmbedReference( ); 
		} 
		
		public override ElementBase CloneElement( ) { 
			return CloneEmbedReference( ); 
		} 
	} 
} 
