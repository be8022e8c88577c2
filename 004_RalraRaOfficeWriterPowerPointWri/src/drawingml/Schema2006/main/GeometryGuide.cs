/*
 * Reads a geometry guide element's name and fmla attributes from an XmlReader into fields with
 * matching Specified flags, and writes them back as attributes in the DrawingML main namespace.
 * The constructor consumes its reader to EOF. It passes each element it meets to ProcessElement
 * and skips those it reports, so no child content is kept. CreateCopy and CloneElement return a
 * new instance carrying both values and both flags.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{

using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


internal partial class GeometryGuide : ElementBase
{
	public GeometryGuide()
	{
	}

	public GeometryGuide(XmlReader reader) : base(reader)
	{
		string value = reader.GetAttribute("name", "");
		// An absent or empty attribute leaves the field and its Specified flag unset.
		if (value != null && value.Length > 0)
		{
			name = Convert.ToString(value, CultureInfo.InvariantCulture);
			nameSpecified = true;
		}
		value = reader.GetAttribute("fmla", "");
		if (value != null && value.Length > 0)
		{
			formula = Convert.ToString(value, CultureInfo.InvariantCulture);
			formulaSpecified = true;
		}
		bool skipped = false;
		// The loop runs until EOF, so a reader over a whole document would be read to its end
		// rather than stopping at this element.
		while (!reader.EOF)
		{
			if (!skipped)
			{
				reader.Read();
			}
			skipped = false;
			if (reader.NodeType == XmlNodeType.Element)
			{
				skipped = ProcessElement(reader);
				if (skipped)
				{
					// Skip already leaves the reader on the following node, so the flag stops the
					// next pass from calling Read and stepping over that node.
					reader.Skip();
				}
			}
		}
	}

	protected override void ResetState() { }

	protected override void InitializeState() { }

	protected override void ClearState() { }

	public override void WriteElement(TextWriter writer, String elementName, WriteContext context, bool declareNamespaces)
	{
		WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
	}

	public override void WriteElement(TextWriter writer, String elementName, WriteContext context)
	{
		WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}

	public override void WriteAttributes(TextWriter writer)
	{
		// Both attributes are written whatever the Specified flags hold.
		writer.Write(" name=\"");
		ElementBase.WriteValue(writer, name);
		writer.Write("\"");
		writer.Write(" fmla=\"");
		ElementBase.WriteValue(writer, formula);
		writer.Write("\"");
	}

	public override void WriteChildren(TextWriter writer, WriteContext context) { }

	public GeometryGuide CreateCopy()
	{
		GeometryGuide copy = new GeometryGuide();
		copy.name = name;
		copy.nameSpecified = nameSpecified;
		copy.formula = formula;
		copy.formulaSpecified = formulaSpecified;
		return copy;
	}

	public override ElementBase CloneElement()
	{
		return CreateCopy();
	}

}

}
