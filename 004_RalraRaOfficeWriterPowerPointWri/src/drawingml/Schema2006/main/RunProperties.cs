/*
 * Wraps one optional rPr child holding TextCharacterProperties, parsing it from the reader and
 * writing it back in the DrawingML main namespace. The constructor offers each child element to
 * ElementBase.ProcessElement, and skips it if claimed; otherwise an rPr element is parsed from its
 * own subtree. Each rPr overwrites the field, so the last one wins. The Properties accessor, the
 * writer and Copy all use that same field. The IElementWriter members forward through ElementBase
 * to the public overrides.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class RunProperties : ElementBase, IDeepCopy, IElementWriter
{
	public RunProperties () {
	}

	public RunProperties (XmlReader reader) : base (reader) {
		XmlReader current = reader;
		bool skipped = false;
		while (!current.EOF) {
			if (!skipped) {
				current.Read();
			}
			skipped = false;
			if (current.NodeType != XmlNodeType.Element) { continue; }
			skipped = base.ProcessElement(current);
			if (skipped) {
				current.Skip();
				continue;
			}
			// Child elements other than rPr that the base does not claim are passed over by the
			// loop's next Read without being stored.
			if ("rPr" == current.LocalName) {
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				characterProperties = new TextCharacterProperties(subtree);
			}
		}
	}

	protected override void ResetState() {
	}

	protected override void InitializeState() {
	}

	protected override void ClearState() {
	}

	/// <summary>
	/// Reads and replaces the same field that CharacterProperties writes and Copy duplicates.
	/// Setting null makes the writer emit only a newline.
	/// </summary>
	public TextCharacterProperties Properties
	{
		get { return characterProperties; }
		set { characterProperties = value; }
	}

	public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
	{
		WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
	}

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

	public override void WriteChildren(TextWriter writer, WriteContext context) {
		CharacterProperties(writer, context);
	}

	void IElementWriter.WriteChildren(TextWriter writer, WriteContext context) {
		((ElementBase)this).WriteChildren(writer, context);
	}

	public void CharacterProperties(TextWriter writer, WriteContext context) {
		// The newline is written even when characterProperties is null, so an empty run-properties
		// element still gets one line break inside it.
		writer.Write("\n");
		if (characterProperties != null) {
			characterProperties.Write(writer, "rPr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
	}

	public RunProperties Copy() {
		RunProperties copy = new RunProperties();
		// CopyProperties creates the new child, so later changes to the copy's properties do not
		// reach this instance through this field.
		copy.characterProperties = characterProperties == null ? null : characterProperties.CopyProperties();
		return copy;
	}

	/// <summary>
	/// Returns the same object as Copy, typed as IDeepCopy for callers working through that
	/// interface.
	/// </summary>
	public IDeepCopy Clone2() {
		return Copy();
	}

	public override ElementBase CloneElement () {
		return Copy();
	}
}
}
