/*
 * Models a single-attribute element whose val text is read from an XmlReader, written back in the
 * DrawingML main namespace and copied as one option of ColorTransformChoice. The reader
 * constructor stores val, then consumes the rest of the input and passes each child element to the
 * base's ProcessElement. Writing emits only the attribute, since WriteChildren is empty.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class ValueElement2 : ElementBase, ColorTransformChoice, IElementWriter
	{
		public ValueElement2( ) 
		{ 
		} 
		
		public ValueElement2(System.Xml.XmlReader reader) : base(reader) 
		{ 
			// An empty val is treated like a missing one, leaving valueSpecified false and
			// valueText at its prior value.
			String attr = reader.GetAttribute("val", "");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					valueText = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
					valueSpecified = true; 
				} 
			} 
			// When ProcessElement asks for a skip, Skip moves past the element's subtree and lands
			// on the next node, so the following pass uses that node instead of calling Read.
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
			// val is written whatever valueSpecified holds, so the output has the attribute even
			// when the input lacked it.
			writer.Write(" val=\"");
			ElementBase.WriteValue(writer, valueText);
			writer.Write("\"");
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
		
		public ValueElement2 CloneValue( )
		{ 
			ValueElement2 copy = new ValueElement2();
			copy.valueText = valueText;
			copy.valueSpecified = valueSpecified;
			return copy; 
		} 
		
		/// <summary>
		/// CopyChoice and CloneElement both return the same field-by-field copy, so the element can
		/// be duplicated either through the choice interface or through ElementBase.
		/// </summary>
		public ColorTransformChoice CopyChoice( ) {
			return CloneValue( ); 
		} 
		
		public override ElementBase CloneElement( ) { 
			return CloneValue( ); 
		} 
	} 
} 
