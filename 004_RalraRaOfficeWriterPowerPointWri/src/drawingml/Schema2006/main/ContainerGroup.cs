using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
/// <summary>
/// Element holding a single effect container child (cont).
/// </summary>

internal partial class ContainerGroup : ElementBase, ICopyable, IElementWriter
{
	public ContainerGroup() : base()
	{
	}
	
	/// <summary>
	/// Constructor for <code>ContainerGroup</code> that
	/// initializes the class and underlying objects with attributes and
	/// child elements from the <code>XmlReader</code>.
	/// </summary>
	/// <param name="reader">An xml reader to read attributes and child elements
	/// from.</param>
	public ContainerGroup(System.Xml.XmlReader reader) : base(reader)
	{
		//initilize local attributes
		bool nextNodeRead = false;
		
 		// Reads to the end of the reader; elements other than cont and extension lists are stepped
 		// over.
 		while (!reader.EOF)
 		{
			//initialize a subtree reader object
			System.Xml.XmlReader subTreeReader;
			
			//only read if the inner-most if/else-if block doesn't so it.
			if (!nextNodeRead)
			{
				reader.Read();
			}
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
 				else if (reader.LocalName == "cont")
 				{
					// The subtree reader confines the Blip2 constructor to this cont element; a
					// second cont replaces the first.
					subTreeReader = reader.ReadSubtree();
					subTreeReader.Read();
					container = new Blip2(subTreeReader);
 				}
			}
 		}
	}

	protected override void ResetState() {}
	
	/// <summary>
	/// Gives the container a fresh Blip2 when the base asks for children to be initialised, so
	/// WriteContainer has something to emit.
	/// </summary>
	protected override void InitializeState() 
	{
		container = new Blip2();
	}

	protected override void ClearState()
	{
	}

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

	public override void WriteChildren(System.IO.TextWriter writer, WriteContext nSManager)
	{
		// Write child elements.
		this.WriteContainer(writer, nSManager);
	}
	
	/// <summary>
	/// Method signature used when union type is used as a member.
	/// </summary>
	void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext nSManager) 
	{
		this.WriteChildren(writer, nSManager);
	}

	/// <summary>
	/// Unlike the color writers this always writes the newline; a null container gives a newline
	/// with no cont element.
	/// </summary>
	public void WriteContainer(System.IO.TextWriter writer, WriteContext nSManager)
	{
		// --- Write type:element name:cont form:qualified minOccurs:1 maxOccurs:1
		writer.Write("\n");
		if (container != null)
			container.Write(writer, "cont", "http://schemas.openxmlformats.org/drawingml/2006/main", nSManager);
	}

	/// <summary>
	///  Returns a deep copy of the current state of the object.
	/// </summary>
	public ContainerGroup DeepCopy()
	{
		// The copy has no container until the next line sets it, and a null container stays null.
		ContainerGroup nEWOBJ = new ContainerGroup();
		nEWOBJ.container = (this.container == null ? (Blip2) null : this.container.CloneBlip());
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
