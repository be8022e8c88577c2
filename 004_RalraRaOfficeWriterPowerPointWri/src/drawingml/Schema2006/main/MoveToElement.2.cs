using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// A projection of type CT_Path2DMoveTo in the 'http://schemas.openxmlformats.org/drawingml/2006/main' namespace
	/// </summary>	
	internal partial class MoveToElement : ElementBase
	{
		public MoveToElement()
		{
		}

		public MoveToElement(XmlReader reader) : base(reader)
		{
			// Read the subtree and move back up to body of element
            XmlReader sub = reader;
			bool found = false;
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
                    if (found)
                    {
                        sub.Skip();
                        continue;
                    }
                    // If there is more than one pt element, each one replaces the point before it,
                    // so only the last is kept.
                    if (sub.LocalName == @"pt")
                    {
                        // A subtree reader confines PositionElement to this pt element. The outer
                        // loop then moves on from the end tag.
                        XmlReader r0 = sub.ReadSubtree();
                         r0.Read();
                        point = new PositionElement(r0);
                    }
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
			// After clearing there is an empty point rather than null, so a pt element is still
			// written.
			point = new PositionElement();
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
		public override void WriteElement(TextWriter w, string prefix, WriteContext ns, bool optional)
		{
			this.WriteElement(w, prefix, @"http://schemas.openxmlformats.org/drawingml/2006/main", ns, optional);
		}
        /// <summary>
		/// Write the starting element when called from a parent node
		/// </summary>
		public override void WriteElement(TextWriter w, string prefix, WriteContext ns)
		{
			this.WriteElement(w, prefix, @"http://schemas.openxmlformats.org/drawingml/2006/main", ns);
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
			this.WriteChildElements(w, ns);
		}
		/// <summary>
		/// Write the children elements only
		/// </summary>
		public void WriteChildElements(TextWriter w, WriteContext ns)
		{
            // The newline is written even when point is null. In that case the element ends up
            // with whitespace only.
            w.Write("\n");
				if(point != null)
				{
                    point.Write(w, "pt", @"http://schemas.openxmlformats.org/drawingml/2006/main", ns);
				}
			
		}
		/// <summary>
		/// Create a copy of the current object
		/// </summary>
		public MoveToElement CloneWithPoint()
		{
			MoveToElement retVal = new MoveToElement();
			// The point is deep-copied, so edits to the clone's position do not change this
			// segment.
			retVal.point = (point != null)? point.ClonePoint() : null;
			return retVal;
		}
		public override ElementBase CloneElement()
		{
			return this.CloneWithPoint();
		}
	}
}
