using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// A projection of type CT_Path2DClose in the 'http://schemas.openxmlformats.org/drawingml/2006/main' namespace
	/// </summary>	
	internal class ClosePathElement : ElementBase
	{
		public ClosePathElement()
		{
		}

		public ClosePathElement(XmlReader reader) : base(reader)
		{
			// Read the subtree and move back up to body of element
            XmlReader sub = reader;
			bool found = false;
			// A close segment has no content of its own. This loop only consumes the subtree, and
			// hands elements the base class knows to ProcessElement.
			while(!sub.EOF)
			{
				if(!found)
				{
					sub.Read();
				}
				found = false;
                if (sub.NodeType == XmlNodeType.Element)
                {
                    found = this.ProcessElement(sub);
                    // Unrecognised elements are passed over by plain Reads, and the loop moves
                    // through their content one node at a time.
                    if (!found)
                    { continue; }
                    // Skip already advances the reader, so found stays true and the next pass does
                    // not Read again.
                    sub.Skip();
                }
			}
		}
		/// <summary>
		/// Provides an opportunity for type-specific initialization
		/// </summary>
		protected override void ResetState()
		{
		}
        /// <summary>
		/// Provides an opportunity for child-specific initialization
		/// </summary>
		protected override void InitializeState()
		{
		}
		/// <summary>
		/// Allows type-specific initialization of the collections, etc.
		/// </summary>
		protected override void ClearState()
		{
		}
		/// <summary>
		/// Write the starting element when called from a parent node
		/// </summary>
		public override void WriteElement(TextWriter w, string name, WriteContext ns, bool declareNamespaces)
		{
			this.WriteElementCore(w, name, @"http://schemas.openxmlformats.org/drawingml/2006/main", ns, declareNamespaces);
		}
        /// <summary>
		/// Write the starting element when called from a parent node
		/// </summary>
		public override void WriteElement(TextWriter w, string name, WriteContext ns)
		{
			this.WriteElementCore(w, name, @"http://schemas.openxmlformats.org/drawingml/2006/main", ns);
		}
		/// <summary>
		/// Writes the attributes for this element into the open element
		/// </summary>
		public override void WriteAttributes(TextWriter w)
		{
		}
		/// <summary>
		/// Writes the child elements for this element into the open element
		/// </summary>
		public override void WriteChildren(TextWriter w, WriteContext ns)
		{
		}
		/// <summary>
		/// Create a copy of the current object
		/// </summary>
		public ClosePathElement CloneTyped()
		{
			// A close segment has no attributes or children, so a fresh instance is a complete
			// copy.
			ClosePathElement retVal = new ClosePathElement();
			return retVal;
		}
		public override ElementBase CloneElement()
		{
			return this.CloneTyped();
		}
	}
}
