/*
 * Represents a DrawingML element with no attributes or children of its own: the constructor reads
 * the reader to its end, and the writers add no attributes or children to an element in the
 * drawingml/2006/main namespace.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal class EmptyFillChoice : ElementBase, ICopyable, IElementWriter
{
	public EmptyFillChoice() : base()
	{
	}
	public EmptyFillChoice(XmlReader reader) : base(reader)
	{
		bool handled = false;
		while (!reader.EOF)
		{
			if (!handled)
			{
				reader.Read();
			}
			handled = false;
			if (reader.NodeType != XmlNodeType.Element)
			{
				continue;
			}
			handled = this.ProcessElement(reader);
			// Only elements that ProcessElement accepts are skipped. Any other element stays open,
			// so the next Read steps into its children and offers each of them to ProcessElement
			// as well.
			if (handled)
			{
				reader.Skip();
			}
		}
	}
	protected override void ResetState(){}
	protected override void InitializeState(){}
	protected override void ClearState(){}
	/// <summary>
	/// declareNamespaces is passed on to WriteElementCore, and the namespace URI is fixed.
	/// </summary>
	public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
	{
		this.WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/drawingml/2006/main",context,declareNamespaces);
	}
	void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool flag)
	{
		this.WriteElement(writer,elementName,context,flag);
	}
	public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
	{
		this.WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/drawingml/2006/main",context);
	}
	void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
	{
		this.WriteElement(writer,elementName,context);
	}
	public override void WriteAttributes(TextWriter writer)
	{
	}
	void IElementWriter.WriteAttributes(TextWriter writer)
	{
		this.WriteAttributes(writer);
	}
	public override void WriteChildren(TextWriter writer, WriteContext context)
	{
	}
	void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
	{
		this.WriteChildren(writer,context);
	}
	/// <summary>
	/// The object has no state of its own, so a duplicate is just a new instance.
	/// </summary>
	public EmptyFillChoice Duplicate()
	{
		EmptyFillChoice copy = new EmptyFillChoice();
		return copy;
	}
	ICopyable ICopyable.Copy()
	{
		return this.Duplicate();
	}
	public override ElementBase CloneElement()
	{
		return this.Duplicate();
	}
}
}
