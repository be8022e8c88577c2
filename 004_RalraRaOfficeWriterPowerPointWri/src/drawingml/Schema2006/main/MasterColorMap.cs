using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents the "masterClrMapping" element, which has no attributes or children.
	/// </summary>
	internal class MasterColorMap : ElementBase
	{
		// constructors
		public MasterColorMap() {}

		// Parses and fills all child elements
		public MasterColorMap(XmlReader reader) : base(reader)
		{
			// The element has no children of its own; the loop only drains its content so the
			// caller's subtree reader ends at EOF.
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

				// Any element met here goes to TryHandleElement; elements it declines are read
				// past node by node rather than skipped whole.
				holeFound = ProcessElement(rdr);
				if (holeFound)
				{
					// No continue follows, but holeFound stays true so the next pass does not read
					// again.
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

		// Write the opening tag with namespace and element name
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		} // Write

		// This function writes all the attributes for the element
		public override void WriteAttributes(TextWriter writer)
		{
		} // WriteAttributes()

		// This function writes all the elements for the element
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		} // WriteChildren

		/// <summary>
		/// deep clone: MasterColorMap
		/// </summary>
		public MasterColorMap CloneTyped()
		{
			// deep clone of all members
			MasterColorMap clone = new MasterColorMap();
			// With no state to copy, a fresh instance is a complete clone.
			return clone;
		} // CloneTyped

		/// <summary>
		/// deep clone: ElementBase
		/// </summary>
		public override ElementBase CloneElement()
		{
			// deep clone of all members
			return this.CloneTyped();
		} // CloneElement
	} // MasterColorMap
}
