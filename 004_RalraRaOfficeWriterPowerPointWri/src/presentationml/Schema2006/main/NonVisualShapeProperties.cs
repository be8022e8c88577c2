/*
 * Reads the non-visual shape properties element and writes it back out, holding three child parts:
 * drawing properties (cNvPr), shape locks (cNvSpPr) and presentation properties (nvPr). The
 * reading constructor walks the element's content and hands each recognised child to its own
 * type's constructor through a subtree reader. Writing goes through the base WriteElementCore in
 * the presentationml namespace, which is handed this object's WriteAttributes and WriteChildren.
 * CopyProperties builds a new instance from each part's own copy method.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
internal partial class NonVisualShapeProperties 
	: ElementBase
{
	public NonVisualShapeProperties() 
	{
	}
	public NonVisualShapeProperties(XmlReader reader)
		: base(reader)
	{
		// Callers in this file call Read on a subtree before constructing, so the reader starts on
		// this element; the first Read in the loop then moves to its first child.
		XmlReader currentReader = reader;
		bool isSkipped = false;
		while(!(currentReader.EOF)) {
			// After Skip the reader already sits on the next node, so Read is skipped once to
			// avoid passing over a sibling.
			if(!isSkipped)
				currentReader.Read();
			isSkipped = false;
			if(currentReader.NodeType != XmlNodeType.Element)
				continue;
			// A true result from ProcessElement means the element is skipped whole, and none of
			// the name checks below runs for it.
			isSkipped = this.ProcessElement(currentReader);
			if(isSkipped) {
				currentReader.Skip();
			}
			else if (currentReader.LocalName == "cNvPr") {
				// Elements that match none of these three names are not skipped, so the next Read
				// descends into their content.
				XmlReader subtree = currentReader.ReadSubtree();
				// The Read puts the subtree reader on the child's start element, which is where
				// the child constructors in this document expect to begin.
				subtree.Read();
				this.DrawingProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties(subtree);
			}
			else if (currentReader.LocalName == "cNvSpPr") {
				XmlReader subtree = currentReader.ReadSubtree();
				subtree.Read();
				this.ShapeLocks = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualShapeProps(subtree);
			}
			else if (currentReader.LocalName == "nvPr") {
				XmlReader subtree = currentReader.ReadSubtree();
				subtree.Read();
				this.PresentationProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.MediaReference(subtree);
			}
		}
	}
	protected override void ResetState() 
	{
	}

	protected override void InitializeState() 
	{
		// Gives each of the three parts an empty instance rather than null.
		this.DrawingProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties();
		this.ShapeLocks = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualShapeProps();
		this.PresentationProperties = new MediaReference();
	}

	protected override void ClearState() 
	{
	}

	public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
	{
		base.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
	}
	public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context)
	{
		base.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
	}
	public override void WriteAttributes(System.IO.TextWriter writer)
	{
	}
	/// <summary>
	/// Children are written in the fixed order cNvPr, cNvSpPr, nvPr, whatever order they were read
	/// in.
	/// </summary>
	public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
	{
		this.WriteDrawingProperties(writer, context);
		this.WriteShapeLocks(writer, context);
		this.WritePresentationProperties(writer, context);
	}
	public void WriteDrawingProperties(System.IO.TextWriter writer, WriteContext context)
	{
		// The newline is written even when the part is null and nothing follows it.
		writer.Write("\n");
		if(this.DrawingProperties != null) {
			this.DrawingProperties.Write(writer, "cNvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
	}
	public void WriteShapeLocks(System.IO.TextWriter writer, WriteContext context)
	{
		writer.Write("\n");
		if(this.ShapeLocks != null) {
			this.ShapeLocks.Write(writer, "cNvSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
	}
	public void WritePresentationProperties(System.IO.TextWriter writer, WriteContext context)
	{
		writer.Write("\n");
		if(this.PresentationProperties != null) {
			this.PresentationProperties.Write(writer, "nvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
	}
	public NonVisualShapeProperties CopyProperties()
	{
		NonVisualShapeProperties copy = new NonVisualShapeProperties();
		// A null part stays null in the copy, and a non-null part is copied with its own copy
		// method.
		copy.DrawingProperties = ((this.DrawingProperties == null) ? null : this.DrawingProperties.CopyDrawingProperties());
		copy.ShapeLocks = ((this.ShapeLocks == null) ? null : this.ShapeLocks.Clone());
		copy.PresentationProperties = ((this.PresentationProperties == null) ? null : this.PresentationProperties.CloneMedia());
		return copy;
	}
	public override ElementBase CloneElement()
	{
		return CopyProperties();
	}
}
}
