/*
 * Holds one slide relationship reference, the r:id attribute in the officeDocument relationships
 * namespace, and it has no child content. The reading constructor takes the attribute and then
 * reads past the element's content. Writing emits the attribute inside an element in the
 * presentationml namespace, and CopyReference copies both the id and its set flag.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
internal partial class SlideReference 
	: ElementBase
{
	public SlideReference() 
	{
	}
	public SlideReference(XmlReader reader)
		: base(reader)
	{
		// The attribute must be read while the reader is still on the start element, before the
		// loop's Read moves it away.
		string value = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
		// An empty value counts as absent, so IsIdSet stays false and RelationshipId is left
		// unset.
		if((value != null) && (value.Length > 0)) {
			this.RelationshipId = Convert.ToString(value, CultureInfo.InvariantCulture);
			this.IsIdSet = true;
		}
		bool isSkipped = false;
		// Nothing inside the element is kept. Any child that ProcessElement claims is skipped, and
		// anything else is read past.
		while(!(reader.EOF)) {
			if(!isSkipped)
				reader.Read();
			isSkipped = false;
			if(reader.NodeType == XmlNodeType.Element) {
				isSkipped = this.ProcessElement(reader);
				if(isSkipped)
					reader.Skip();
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
		// The r:id attribute is written on every call, and IsIdSet is not checked here.
		writer.Write(" r:id=\"");
		ElementBase.WriteValue(writer, RelationshipId);
		writer.Write("\"");
	}
	public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
	{
	}
	public SlideReference CopyReference()
	{
		SlideReference copy = new SlideReference();
		copy.RelationshipId = RelationshipId;
		copy.IsIdSet = IsIdSet;
		return copy;
	}
	public override ElementBase CloneElement()
	{
		return CopyReference();
	}
}
}
