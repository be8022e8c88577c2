using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents an element without attributes or children.
	/// </summary>
	internal partial class EmptyElement : ElementBase, ColorTransformChoice, IElementWriter
	{
		// constructors
		public EmptyElement() {}

		// Parses and fills all child elements
		public EmptyElement(XmlReader reader) : base(reader)
		{
			// The reader must be a subtree reader positioned on the element; the loop runs to EOF
			// and takes no attributes or children.
			XmlReader rdr = reader;
			bool holeFound = false;
			while(!rdr.EOF)
			{
				if (!holeFound)
				{
					rdr.Read();
				}

				holeFound = false;
				if (XmlNodeType.Element != rdr.NodeType)
				{
					continue;
				}

				// Only TryHandleElement gets a chance at inner elements; anything else is stepped
				// over without being stored.
				holeFound = ProcessElement(rdr);
				if (holeFound)
				{
					rdr.Skip();
				}
			}
		}// new

		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		// Write the opening tag with namespace and element name
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		} // Write

		/// <summary>
		/// Explicit interface members forward to the public overrides so calls through
		/// IElementWriter and through ElementBase produce the same output.
		/// </summary>
		void IElementWriter.WriteElement(TextWriter freqName, string freqNamespace, WriteContext DocInfo, bool localElementDef)
		{
			this.WriteElement(freqName,freqNamespace,DocInfo,localElementDef); 
		} // IElementWriter.WriteStartElement

		// Write the opening tag with namespace and element name
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		} // Write

		void IElementWriter.WriteElement(TextWriter freqName, string freqNamespace, WriteContext DocInfo)
		{
			this.WriteElement(freqName,freqNamespace,DocInfo); 
		} // IElementWriter.WriteStartElementNoFlag

		// This function writes all the attributes for the element
		public override void WriteAttributes(TextWriter writer)
		{
		} // WriteAttributes()

		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			this.WriteAttributes(writer); 
		} // IElementWriter.WriteAttributes

		// This function writes all the elements for the element
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		} // WriteChildren

		void IElementWriter.WriteChildren(TextWriter writer, WriteContext DocInfo)
		{
			this.WriteChildren(writer,DocInfo); 
		} // IElementWriter.WriteChildren

		/// <summary>
		/// deep clone: EmptyElement
		/// </summary>
		public EmptyElement CloneTyped()
		{
			// deep clone of all members
			EmptyElement clone = new EmptyElement();
			// The class holds no data, so CloneTyped, CloneChoice and CloneElement all return an
			// equivalent empty instance.
			return clone;
		} // CloneTyped

		/// <summary>
		/// deep clone: ColorTransformChoice
		/// </summary>
		public ColorTransformChoice CloneChoice()
		{
			// deep clone of all members
			return this.CloneTyped();
		} // CloneChoice

		/// <summary>
		/// deep clone: ElementBase
		/// </summary>
		public override ElementBase CloneElement()
		{
			// deep clone of all members
			return this.CloneTyped();
		} // CloneElement
	} // EmptyElement
}
