using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
/// <summary>
///  A color choice for individual run  properties.  The color may either
///  be one of the theme
///  colors or a custom user color.The custom colors can be specified
///  by multiple different color models.
/// 
/// <para>
/// The corresponding XML schema name is _EG_ColorChoice</para>
/// </summary>

internal partial class ColorChoice5 : ElementBase, ICopyable, IElementWriter
{
	/// <summary>
	/// Creates a color with no model selected; the six color fields stay null until a reader or
	/// caller fills one in.
	/// </summary>
	public ColorChoice5() : base()
	{
	}
	
	/// <summary>
	/// Constructor for <code>ColorChoice5</code> that
	/// initializes the class and underlying objects with attributes and
	/// child elements from the <code>XmlReader</code>.
	/// </summary>
	/// <param name="reader">An xml reader to read attributes and child elements
	/// from.</param>
	public ColorChoice5(System.Xml.XmlReader reader) : base(reader)
	{
		//initilize local attributes
		bool nextNodeRead = false;
		
		// Reads to the end of the reader, so a child this loop does not recognise is stepped over
		// node by node rather than stopping the parse.
		while (!reader.EOF)
		{
			//initialize a subtree reader object
			System.Xml.XmlReader subTreeReader;
			
			//only read if the inner-most if/else-if block doesn't so it.
			if (!nextNodeRead)
			{
				reader.Read();
			}
			// Cleared on every pass, so a Skip in the previous pass causes at most one missed
			// Read.
			nextNodeRead = false;
			
			if (reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				//test for the extLst element	
				if (nextNodeRead = this.ProcessElement(reader))
				{
					//This is a known element extension.  No way to process.
					reader.Skip();
				}
				//check the element.LocalName
				else if (reader.LocalName == "scrgbClr")
				{
					// A subtree reader stops the child constructor at the end of this element, and
					// the Read positions it on the element itself.
					subTreeReader = reader.ReadSubtree();
					subTreeReader.Read();
					scrgbColor = new SrgbColor2(subTreeReader);
					// If several color elements appear, each one overwrites the selection, so the
					// last one read is what gets written.
					selectedChoice = ColorKind.Scrgb;
				}
				else if (reader.LocalName == "srgbClr")
				{
					subTreeReader = reader.ReadSubtree();
					subTreeReader.Read();
					srgbColor = new SrgbColor(subTreeReader);
					selectedChoice = ColorKind.Srgb;
				}
				else if (reader.LocalName == "hslClr")
				{
					subTreeReader = reader.ReadSubtree();
					subTreeReader.Read();
					hslColor = new HslColor(subTreeReader);
					selectedChoice = ColorKind.Hsl;
				}
				else if (reader.LocalName == "sysClr")
				{
					subTreeReader = reader.ReadSubtree();
					subTreeReader.Read();
					sysColor = new ColorTransformSet(subTreeReader);
					selectedChoice = ColorKind.Sys;
				}
				else if (reader.LocalName == "schemeClr")
				{
					subTreeReader = reader.ReadSubtree();
					subTreeReader.Read();
					schemeColor = new SchemeColor(subTreeReader);
					selectedChoice = ColorKind.Scheme;
				}
				else if (reader.LocalName == "prstClr")
				{
					subTreeReader = reader.ReadSubtree();
					subTreeReader.Read();
					presetColor = new ColorTransformsElement(subTreeReader);
					selectedChoice = ColorKind.Preset;
				}
			}
		}
	}

	protected override void ResetState() {}
	
	protected override void InitializeState() 
	{
	}

	protected override void ClearState()
	{
	}

	/// <summary>
	/// Writes the element in the drawingml main namespace; the chosen color, if any, is written by
	/// WriteChoices.
	/// </summary>
	public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext nSManager, bool declareNamespaces)
	{
		this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager, declareNamespaces);
	}

	void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext nSManager, bool isNil)
	{
		this.WriteElement(writer, name, nSManager, isNil);
	}
	
	public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext nSManager)
	{
		this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager);
	}

	void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext nSManager)
	{
		this.WriteElement(writer, name, nSManager);
	}

	public override void WriteAttributes(System.IO.TextWriter writer)
	{
	}

	void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
	{
		this.WriteAttributes(writer);
	}

	/// <summary>
	/// Each writer returns at once unless it matches the selected kind, so at most one color
	/// element is emitted per call.
	/// </summary>
	public override void WriteChildren(System.IO.TextWriter writer, WriteContext nSManager)
	{
		// Write child elements.
		this.WriteScrgbColor(writer, nSManager);
		this.WriteSrgbColor(writer, nSManager);
		this.WriteHslColor(writer, nSManager);
		this.WriteSysColor(writer, nSManager);
		this.WriteSchemeColor(writer, nSManager);
		this.WritePrstColor(writer, nSManager);
	}
	
	/// <summary>
	/// Method signature used when union type is used as a member.
	/// </summary>
	void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext nSManager) 
	{
		this.WriteChildren(writer, nSManager);
	}

	public void WriteScrgbColor(System.IO.TextWriter writer, WriteContext nSManager)
	{
		// A field filled from an earlier color element is kept but never written once another kind
		// is selected.
		if (selectedChoice != ColorKind.Scrgb)
			return;
		// --- Write type:element name:scrgbClr form:qualified minOccurs:1 maxOccurs:1
		writer.Write("\n");
		// With the kind selected but its field null, only the newline is written and no color
		// element follows.
		if (scrgbColor != null)
			scrgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager);
	}

	public void WriteSrgbColor(System.IO.TextWriter writer, WriteContext nSManager)
	{
		if (selectedChoice != ColorKind.Srgb)
			return;
		// --- Write type:element name:srgbClr form:qualified minOccurs:1 maxOccurs:1
		writer.Write("\n");
		if (srgbColor != null)
			srgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager);
	}

	public void WriteHslColor(System.IO.TextWriter writer, WriteContext nSManager)
	{
		if (selectedChoice != ColorKind.Hsl)
			return;
		// --- Write type:element name:hslClr form:qualified minOccurs:1 maxOccurs:1
		writer.Write("\n");
		if (hslColor != null)
			hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager);
	}

	public void WriteSysColor(System.IO.TextWriter writer, WriteContext nSManager)
	{
		if (selectedChoice != ColorKind.Sys)
			return;
		// --- Write type:element name:sysClr form:qualified minOccurs:1 maxOccurs:1
		writer.Write("\n");
		if (sysColor != null)
			sysColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager);
	}

	public void WriteSchemeColor(System.IO.TextWriter writer, WriteContext nSManager)
	{
		if (selectedChoice != ColorKind.Scheme)
			return;
		// --- Write type:element name:schemeClr form:qualified minOccurs:1 maxOccurs:1
		writer.Write("\n");
		if (schemeColor != null)
			schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager);
	}

	public void WritePrstColor(System.IO.TextWriter writer, WriteContext nSManager)
	{
		if (selectedChoice != ColorKind.Preset)
			return;
		// --- Write type:element name:prstClr form:qualified minOccurs:1 maxOccurs:1
		writer.Write("\n");
		if (presetColor != null)
			presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager);
	}

	/// <summary>
	///  Returns a deep copy of the current state of the object.
	/// </summary>
	public ColorChoice5 DeepCopy()
	{
		// The new object is built with the parameterless constructor, so only the fields copied
		// below carry over.
		ColorChoice5 nEWOBJ = new ColorChoice5();
		nEWOBJ.scrgbColor = (this.scrgbColor == null ? (SrgbColor2) null : this.scrgbColor.DeepCopy());
		nEWOBJ.srgbColor = (this.srgbColor == null ? (SrgbColor) null : this.srgbColor.DeepCopy());
		nEWOBJ.hslColor = (this.hslColor == null ? (HslColor) null : this.hslColor.DeepCopy());
		// Each color type has its own copy method name; all fields are copied, not just the
		// selected one, so a later change of kind still finds its data.
		nEWOBJ.sysColor = (this.sysColor == null ? (ColorTransformSet) null : this.sysColor.DeepClone());
		nEWOBJ.schemeColor = (this.schemeColor == null ? (SchemeColor) null : this.schemeColor.Clone());
		nEWOBJ.presetColor = (this.presetColor == null ? (ColorTransformsElement) null : this.presetColor.DeepCopy());
		// The selection must be copied along with the fields, or the copy would write no color.
		nEWOBJ.selectedChoice = this.selectedChoice;
		return nEWOBJ;
	}

	ICopyable ICopyable.Copy()
	{
		return this.DeepCopy();
	}

	/// <summary>
	/// Deep copies this object (including all of its child fields), and returns
	/// the copy.
	/// </summary>          
	public override ElementBase CloneElement()
	{
		return this.DeepCopy();
	}
}
}
