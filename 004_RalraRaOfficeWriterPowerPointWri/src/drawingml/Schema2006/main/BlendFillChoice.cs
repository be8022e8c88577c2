/*
 * Reads a DrawingML element that has an optional blend attribute and one fill child, stores that
 * fill in the field for its kind, and writes it back in the drawingml/2006/main namespace. The
 * constructor reads to the end of the reader. It offers each element to ProcessElement first, then
 * to the fill type named by its local name, and fillKind records the last fill read. WriteChildren
 * calls all six fill writers in turn, and only the one whose kind equals fillKind writes anything.
 * Duplicate builds a new object and clones each fill through that fill's own method.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using GroupFill = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class BlendFillChoice : ElementBase, ICopyable, IElementWriter
{
	public BlendFillChoice() : base()
	{
	}
	public BlendFillChoice(XmlReader reader) : base(reader)
	{
		// The attribute is looked up with an empty namespace, so only an unprefixed blend counts;
		// an absent or empty value leaves blend and blendSet untouched.
		string value = reader.GetAttribute("blend", "");
		if (value != null && value.Length > 0)
		{
			blend = BlendMode.Parse(value);
			blendSet = true;
		}
		// handled records that Skip has already moved the reader to the next node. Reading again
		// there would step past a sibling, such as a solidFill that follows an element
		// ProcessElement took.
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
			if (handled)
			{
				reader.Skip();
				continue;
			}
			// Each fill is parsed from a subtree reader that has been moved onto its start tag. If
			// two fills appear, such as noFill then solidFill, both fields are set but fillKind
			// ends as SolidFill, so only solidFill is written.
			if (reader.LocalName == "noFill")
			{
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				noFill = new NoFill(subtree);
				fillKind = FillKind.NoFill;
			}
			else if (reader.LocalName == "solidFill")
			{
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				solidFill = new ColorChoice3(subtree);
				fillKind = FillKind.SolidFill;
			}
			else if (reader.LocalName == "gradFill")
			{
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				gradFill = new GradientFillProperties(subtree);
				fillKind = FillKind.GradFill;
			}
			else if (reader.LocalName == "blipFill")
			{
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				blipFill = new BlipFillProperties(subtree);
				fillKind = FillKind.BlipFill;
			}
			else if (reader.LocalName == "pattFill")
			{
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				pattFill = new PatternFill(subtree);
				fillKind = FillKind.PattFill;
			}
			else if (reader.LocalName == "grpFill")
			{
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				// grpFill is read with the NoFill type through the GroupFill alias.
				grpFill = new GroupFill(subtree);
				fillKind = FillKind.GrpFill;
			}
		}
	}
	protected override void ResetState(){}
	protected override void InitializeState(){}
	protected override void ClearState(){}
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
		// blend is written on every call with its current value, whether or not blendSet was set
		// when reading.
		writer.Write(" blend=\"");
		ElementBase.WriteValue(writer,(object)blend);
		writer.Write("\"");
	}
	void IElementWriter.WriteAttributes(TextWriter writer)
	{
		this.WriteAttributes(writer);
	}
	/// <summary>
	/// All six writers are called in schema order; fillKind holds one value, so at most one of them
	/// writes anything.
	/// </summary>
	public override void WriteChildren(TextWriter writer, WriteContext context)
	{
		this.WriteNoFill(writer,context);
		this.WriteSolidFill(writer,context);
		this.WriteGradFill(writer,context);
		this.WriteBlipFill(writer,context);
		this.WritePattFill(writer,context);
		this.WriteGrpFill(writer,context);
	}
	void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
	{
		this.WriteChildren(writer,context);
	}
	public void WriteNoFill(TextWriter writer, WriteContext context)
	{
		// The newline is written as soon as the kind matches, so if noFill is null only the
		// newline comes out.
		if (fillKind == FillKind.NoFill)
		{
			writer.Write("\n");
			if (noFill != null)
			{
				noFill.Write(writer,"noFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
			}
		}
	}
	public void WriteSolidFill(TextWriter writer, WriteContext context)
	{
		if (fillKind == FillKind.SolidFill)
		{
			writer.Write("\n");
			if (solidFill != null)
			{
				solidFill.Write(writer,"solidFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
			}
		}
	}
	public void WriteGradFill(TextWriter writer, WriteContext context)
	{
		if (fillKind == FillKind.GradFill)
		{
			writer.Write("\n");
			if (gradFill != null)
			{
				gradFill.Write(writer,"gradFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
			}
		}
	}
	public void WriteBlipFill(TextWriter writer, WriteContext context)
	{
		if (fillKind == FillKind.BlipFill)
		{
			writer.Write("\n");
			if (blipFill != null)
			{
				blipFill.Write(writer,"blipFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
			}
		}
	}
	public void WritePattFill(TextWriter writer, WriteContext context)
	{
		if (fillKind == FillKind.PattFill)
		{
			writer.Write("\n");
			if (pattFill != null)
			{
				pattFill.Write(writer,"pattFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
			}
		}
	}
	public void WriteGrpFill(TextWriter writer, WriteContext context)
	{
		if (fillKind == FillKind.GrpFill)
		{
			writer.Write("\n");
			if (grpFill != null)
			{
				grpFill.Write(writer,"grpFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
			}
		}
	}
	/// <summary>
	/// fillKind is copied with the fills so the copy writes the same branch; fields that are null
	/// stay null.
	/// </summary>
	public BlendFillChoice Duplicate()
	{
		BlendFillChoice copy = new BlendFillChoice();
		copy.blend = blend;
		copy.blendSet = blendSet;
		copy.noFill = noFill == null ? null : noFill.CloneTyped();
		copy.solidFill = solidFill == null ? null : solidFill.CloneChoice();
		copy.gradFill = gradFill == null ? null : gradFill.CloneProperties();
		copy.blipFill = blipFill == null ? null : blipFill.Duplicate();
		copy.pattFill = pattFill == null ? null : pattFill.CloneTyped();
		copy.grpFill = grpFill == null ? null : grpFill.Create();
		copy.fillKind = fillKind;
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
