/*
 * Reads and writes an element holding the two offset attributes tx and ty as strings, along with
 * flags recording which of them appeared in the source. The constructor reads both attributes,
 * then reads to the end of the element, handing any child elements to the base ProcessElement.
 * ResetState assigns the 0% defaults. WriteAttributes omits an attribute only when it equals 0%
 * and was not specified in the source. DeepCopy carries both values and both flags.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
using System;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
/// <summary>
/// An offset given by the tx and ty attributes, both defaulting to 0%.
/// </summary>
internal class TileOffset : ElementBase, IElementWriter, ICopyable {
	// Fields
	internal String tx;
	/// <summary>
	/// Kept separately from the value so that an explicit tx="0%" in the source is written back
	/// even though it equals the default.
	/// </summary>
	internal bool txSpecified;
	internal String ty;
	internal bool tySpecified;
	// Constructors
	/// <summary>
	/// Initializes an instance of the <see cref="TileOffset"/> class.
	/// </summary>
	public TileOffset() {
	}
	/// <summary>
	/// Initializes an instance of the <see cref="TileOffset"/> class.
	/// </summary>
	public TileOffset(XmlReader reader) : base( reader ) {
		// Parse RequiredAttributes First
		string value = reader.GetAttribute("tx", "");
		// Empty attributes count as absent, so the value and the flag are left unchanged.
		if ( value != null && value.Length > 0 ) {
			tx = Convert.ToString( value , CultureInfo.InvariantCulture );
			txSpecified = true;
		}
		value = reader.GetAttribute("ty", "");
		if ( value != null && value.Length > 0 ) {
			ty = Convert.ToString( value , CultureInfo.InvariantCulture );
			tySpecified = true;
		}
		XmlReader current = reader;
		bool skipped = false;
		// Same loop as the other elements: skipped child elements are consumed by Skip, and the
		// flag avoids an extra Read afterwards.
		while ( !current.EOF ) {
			if ( !skipped ) {
				current.Read();
			}
			skipped = false;
			if ( current.NodeType == XmlNodeType.Element ) {
				skipped = ProcessElement( current );
				if ( skipped ) {
					current.Skip();
				}
			}
		}
	}
	protected override void InitializeState() {
	}
	/// <summary>
	/// Sets both offsets to 0%, the value that WriteAttributes treats as omittable. The flags are
	/// left unchanged.
	/// </summary>
	protected override void ResetState() {
		tx  = Convert.ToString( "0%" , CultureInfo.InvariantCulture );
		ty  = Convert.ToString( "0%" , CultureInfo.InvariantCulture );
	}
	protected override void ClearState() {
	}
	public override ElementBase CloneElement() { return DeepCopy (); }
	ICopyable ICopyable.Copy() { return DeepCopy (); }
	/// <summary>
	/// The flags are copied with the values so that the copy makes the same omit-or-write choice as
	/// its source.
	/// </summary>
	public TileOffset DeepCopy() {
		TileOffset copy = new TileOffset();
		copy.tx  = this.tx ;
		copy.txSpecified  = this.txSpecified ;
		copy.ty  = this.ty ;
		copy.tySpecified  = this.tySpecified ;
		return copy ;
	}
	public override void WriteChildren(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
	}
	void IElementWriter.WriteChildren(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { WriteChildren(writer,context); }
	public override void WriteAttributes(System.IO.TextWriter writer) {
		// Worked cases for tx: a value of 50% is written. A value of 0% with the flag false is
		// omitted. A value of 0% read from the source has the flag set, so it is written.
		if ( tx != Convert.ToString( "0%" , CultureInfo.InvariantCulture ) || txSpecified ) {
			writer.Write(" tx=\"");
			WriteValue( writer, tx );
			writer.Write("\"");
		}
		// Same rule for ty, decided independently of tx. For example, tx written and ty omitted
		// gives a single attribute.
		if ( ty != Convert.ToString( "0%" , CultureInfo.InvariantCulture ) || tySpecified ) {
			writer.Write(" ty=\"");
			WriteValue( writer, ty );
			writer.Write("\"");
		}
	}
	void IElementWriter.WriteAttributes(System.IO.TextWriter writer) { WriteAttributes(writer); }
	public override void WriteElement(System.IO.TextWriter writer , string name , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
		WriteElementCore(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main", context,declareNamespaces);
	}
	void IElementWriter.WriteElement(System.IO.TextWriter writer , string name , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag) { WriteElement(writer,name,context,flag); }
	public override void WriteElement(System.IO.TextWriter writer , string name , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		Write(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}
	void IElementWriter.WriteElement(System.IO.TextWriter writer , string name , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { WriteElement(writer,name,context); }
}
}
