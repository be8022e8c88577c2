/*
 * Holds the six attributes of a 2D transform element: scale (sx, sy) and translate (tx, ty) kept
 * as raw strings, and skew (kx, ky) parsed as integers. The reader constructor fills each value
 * and its Specified flag, then reads through the remaining input and passes child elements to the
 * base's ProcessElement. ResetState sets the defaults that WriteAttributes compares against, so an
 * attribute is written only when it differs from that default or was present in the input.
 * CloneMatrix copies all twelve value and flag fields.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class Matrix2D : ElementBase, ICopyable, IElementWriter
	{
		public Matrix2D( ) 
		{ 
		} 
		
		public Matrix2D(System.Xml.XmlReader reader) : base(reader) 
		{ 
			// Every attribute follows the same rule: a missing or empty attribute leaves the field
			// and its flag untouched, and a present one is stored and flagged.
			String attr = reader.GetAttribute("sx", "");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					scaleXText = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
					scaleXSpecified = true; 
				} 
			} 
			attr = reader.GetAttribute("sy", "");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					scaleYText = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
					scaleYSpecified = true; 
				} 
			} 
			attr = reader.GetAttribute("kx", "");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					// Convert.ToInt32 with the invariant culture throws FormatException for text
					// such as "1.5" and OverflowException beyond Int32 range, so a bad skew value
					// aborts construction. The string-typed attributes are stored without any
					// parsing.
					skewXValue = System.Convert.ToInt32(attr, System.Globalization.CultureInfo.InvariantCulture);
					skewXSpecified = true; 
				} 
			} 
			attr = reader.GetAttribute("ky", "");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					skewYValue = System.Convert.ToInt32(attr, System.Globalization.CultureInfo.InvariantCulture);
					skewYSpecified = true; 
				} 
			} 
			attr = reader.GetAttribute("tx", "");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					translateXText = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
					translateXSpecified = true; 
				} 
			} 
			attr = reader.GetAttribute("ty", "");
			if ( attr != null )
			{
				if ( attr.Length > 0 ) {
					translateYText = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
					translateYSpecified = true; 
				} 
			} 
			// Skip already advances the reader past a child element that the base reports as
			// skipped, so the flag suppresses the next Read and the node after that element is not
			// lost.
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
		
		/// <summary>
		/// These are the values WriteAttributes treats as omittable: 100% scale, zero skew and zero
		/// translation.
		/// </summary>
		protected override void ResetState() 
		{ 
			scaleXText = "100%";
			scaleYText = "100%";
			skewXValue = 0;
			skewYValue = 0;
			translateXText = "0";
			translateYText = "0";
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
		
		public override void WriteElement(System.IO.TextWriter writer, String tagName, WriteContext nsa)
		{
			Write(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", nsa); 
		} 
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{ 
			if ( scaleXText != "100%" || scaleXSpecified ) 
			{ 
				writer.Write(" sx=\"");
				ElementBase.WriteValue(writer, scaleXText);
				writer.Write("\"");
			} 
			if ( scaleYText != "100%" || scaleYSpecified ) 
			{ 
				writer.Write(" sy=\"");
				ElementBase.WriteValue(writer, scaleYText);
				writer.Write("\"");
			} 
			// The flag keeps an explicit input value that equals the default. For example, kx="0"
			// in the input sets skewXSpecified, so kx="0" is written back, while an instance with
			// no kx and skewXValue 0 writes nothing.
			if ( skewXValue != 0 || skewXSpecified ) 
			{ 
				writer.Write(" kx=\"");
				ElementBase.WriteValue(writer, skewXValue);
				writer.Write("\"");
			} 
			if ( skewYValue != 0 || skewYSpecified ) 
			{ 
				writer.Write(" ky=\"");
				ElementBase.WriteValue(writer, skewYValue);
				writer.Write("\"");
			} 
			// Translation is compared as a string, so only the exact text "0" counts as the
			// default; a value such as "0.0" set without the flag would still be written.
			if ( translateXText != "0" || translateXSpecified ) 
			{ 
				writer.Write(" tx=\"");
				ElementBase.WriteValue(writer, translateXText);
				writer.Write("\"");
			} 
			if ( translateYText != "0" || translateYSpecified ) 
			{ 
				writer.Write(" ty=\"");
				ElementBase.WriteValue(writer, translateYText);
				writer.Write("\"");
			} 
		} 
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext nsa)
		{} 
		
		public Matrix2D CloneMatrix( )
		{ 
			Matrix2D copy = new Matrix2D();
			copy.scaleXText = scaleXText;
			copy.scaleXSpecified = scaleXSpecified;
			copy.scaleYText = scaleYText;
			copy.scaleYSpecified = scaleYSpecified;
			copy.skewXValue = skewXValue;
			copy.skewXSpecified = skewXSpecified;
			copy.skewYValue = skewYValue;
			copy.skewYSpecified = skewYSpecified;
			copy.translateXText = translateXText;
			copy.translateXSpecified = translateXSpecified;
			copy.translateYText = translateYText;
			copy.translateYSpecified = translateYSpecified;
			return copy; 
		} 
		
		public ICopyable Copy( ) {
			return CloneMatrix( ); 
		} 
		
		public override ElementBase CloneElement( ) { 
			return CloneMatrix( ); 
		} 
	} 
} 
