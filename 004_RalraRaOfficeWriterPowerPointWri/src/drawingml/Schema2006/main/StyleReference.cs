/*
 * Reads and writes an element whose only data is the ref attribute. The constructor reads the
 * attribute and records whether it was present. It then reads through the rest of the element,
 * passing any child elements to the base ProcessElement, which can choose to skip them. DeepCopy
 * copies both fields, and WriteAttributes emits ref on every write.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
using System;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
/// <summary>
/// An element carrying a single ref attribute.
/// </summary>
internal class StyleReference : ElementBase, IElementWriter, ICopyable {
	// Fields
	internal String reference;
	/// <summary>
	/// True only when the source had a non-empty ref attribute. On output, ref is written whether
	/// or not this is set.
	/// </summary>
	internal bool referenceSpecified;
	// Constructors
	/// <summary>
	/// Initializes an instance of the <see cref="StyleReference"/> class.
	/// </summary>
	public StyleReference() {
	}
	/// <summary>
	/// Initializes an instance of the <see cref="StyleReference"/> class.
	/// </summary>
	public StyleReference(XmlReader reader) : base( reader ) {
		// Parse RequiredAttributes First
		string value = reader.GetAttribute("ref", "");
		// An empty ref attribute is treated like a missing one: the field stays null and the flag
		// stays false.
		if ( value != null && value.Length > 0 ) {
			reference = Convert.ToString( value , CultureInfo.InvariantCulture );
			referenceSpecified = true;
		}
		XmlReader current = reader;
		bool skipped = false;
		// Child elements are not stored. The base class may skip them, and the flag prevents a
		// second Read after Skip has already advanced the reader.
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
	protected override void ResetState() {
	}
	protected override void InitializeState() {
	}
	protected override void ClearState() {
	}
	public override ElementBase CloneElement() { return DeepCopy (); }
	ICopyable ICopyable.Copy() { return DeepCopy (); }
	public StyleReference DeepCopy() {
		StyleReference copy = new StyleReference();
		// Strings are immutable, so sharing the same reference between source and copy is
		// equivalent to a deep copy.
		copy.reference  = this.reference ;
		copy.referenceSpecified  = this.referenceSpecified ;
		return copy ;
	}
	public override void WriteChildren(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
	}
	void IElementWriter.WriteChildren(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { WriteChildren(writer,context); }
	public override void WriteAttributes(System.IO.TextWriter writer) {
		// The attribute is written unconditionally, including when the reference was never set.
		writer.Write(" ref=\"");
		WriteValue( writer, reference );
		writer.Write("\"");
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
