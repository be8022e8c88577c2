/*
 * Holds a text direction element, whose only data is the unqualified dir attribute, parsed into a
 * TextDirectionKind value. A flag records whether dir was present. WriteAttributes uses that flag
 * so an explicit value is kept on output even when it equals the default.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
internal partial class TextDirection 
	: ElementBase
{
	public TextDirection() 
	{
	}
	public TextDirection(XmlReader reader)
		: base(reader)
	{
		// The empty string asks for an attribute with no namespace, so a dir in any other
		// namespace is ignored.
		string value = reader.GetAttribute("dir", "");
		// An empty dir is treated as missing, so Direction keeps whatever value it held before.
		if((value != null) && (value.Length > 0)) {
			this.Direction = TextDirectionKind.Parse(value);
			this.IsDirectionSet = true;
		}
		bool isSkipped = false;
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
		// ResetState puts Direction back to the kind's default. If IsDirectionSet is false,
		// WriteAttributes then leaves dir out.
		this.Direction = TextDirectionKind.GetDefault();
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
		// For example, if the parsed dir equals the default, IsDirectionSet is true and dir is
		// still written. A new instance with only the default value and no flag writes no dir.
		if(TextDirectionKind.NotEqual(this.Direction, TextDirectionKind.GetDefault()) || this.IsDirectionSet) {
			writer.Write(" dir=\"");
			ElementBase.WriteValue(writer, this.Direction);
			writer.Write("\"");
		}
	}
	public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
	{
	}
	public TextDirection CopyDirection()
	{
		TextDirection copy = new TextDirection();
		copy.Direction = Direction;
		// Copying the flag keeps the copy's output the same as the original's, including an
		// explicit default.
		copy.IsDirectionSet = IsDirectionSet;
		return copy;
	}
	public override ElementBase CloneElement()
	{
		return CopyDirection();
	}
}
}
