/*
 * Parses and writes an element that carries no attributes or children of its own. The reading
 * constructor walks the reader and passes each element node to ElementBase.ProcessElement; when
 * that returns true, the element's subtree is skipped. Writing emits only the element wrapper in
 * the DrawingML main namespace, because the attribute and child writers write nothing. Copy,
 * Clone2 and CloneElement all produce a fresh empty instance.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class EmptyTextElement : ElementBase, IAutoNumberBullet, IElementWriter
{
	public EmptyTextElement () {
	}

	public EmptyTextElement (XmlReader reader) : base (reader) {
		XmlReader current = reader;
		bool skipped = false;
		// After Skip the reader already sits on the next node, so the skipped flag suppresses the
		// following Read; reading again would pass over a node unseen.
		while (!current.EOF) {
			if (!skipped) {
				current.Read();
			}
			skipped = false;
			if (current.NodeType != XmlNodeType.Element) { continue; }
			skipped = base.ProcessElement(current);
			if (skipped) {
				current.Skip();
			}
		}
	}

	protected override void ResetState() {
	}

	protected override void InitializeState() {
	}

	protected override void ClearState() {
	}

	public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
	{
		WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
	}

	/// <summary>
	/// Casting to ElementBase still dispatches virtually to the public override, so interface
	/// callers and base-class callers get the same output.
	/// </summary>
	void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool wroteNamespace) {
		((ElementBase)this).WriteElement(writer, name, context, wroteNamespace);
	}

	public override void WriteElement(TextWriter writer, string name, WriteContext context)
	{
		WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}

	void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context) {
		((ElementBase)this).WriteElement(writer, name, context);
	}

	public override void WriteAttributes(TextWriter writer)
	{
	}

	void IElementWriter.WriteAttributes(TextWriter writer) {
		((ElementBase)this).WriteAttributes(writer);
	}

	public override void WriteChildren(TextWriter writer, WriteContext context)
	{
	}

	void IElementWriter.WriteChildren(TextWriter writer, WriteContext context) {
		((ElementBase)this).WriteChildren(writer, context);
	}

	public EmptyTextElement Copy() {
		// The instance holds no parsed state, so a new empty object is a complete copy.
		EmptyTextElement copy = new EmptyTextElement();
		return copy;
	}

	public IAutoNumberBullet Clone2() {
		return Copy();
	}

	public override ElementBase CloneElement () {
		return Copy();
	}
}
}
