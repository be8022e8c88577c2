/*
 * Reads and writes a DrawingML 2006 main element carrying a single pt child, kept in point.
 * Parsing walks the reader, lets the base ProcessElement claim elements first, and turns an
 * unclaimed pt element into a Point read from a subtree. On output WriteChildren emits a newline
 * followed by the point as pt, and CopyMoveTo gives the copy its own CloneTyped point.
 */
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal class MoveToElement : ElementBase
	{
		/// <summary>
		/// Set by InitializeState to an empty Point and overwritten by each pt element read, so
		/// only the last one survives.
		/// </summary>
		private Point point;

		public MoveToElement()
		 : base()
		{
		}
		
		public MoveToElement(System.Xml.XmlReader reader)
		 : base(reader)
		{
			System.Xml.XmlReader current = reader;
			bool handled = false;
			while (!current.EOF)
			{
				if (!handled)
				{
					current.Read();
				}
				handled = false;
				if (current.NodeType != System.Xml.XmlNodeType.Element)
				{
					continue;
				}
				handled = ((ElementBase) this).ProcessElement(current);
				if (handled)
				{
					current.Skip();
					continue;
				}
				if (current.LocalName == "pt")
				{
					// The subtree reader keeps Point from reading past the end of pt; its first
					// Read moves it onto the pt start node.
					System.Xml.XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					point = new Point(subtree);
				}
			}
		}
		
		protected override void ResetState()
		{
		}
		
		protected override void InitializeState()
		{
			point = new Point();
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WritePointChildren(writer, context);
		}
		
		public void WritePointChildren(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (point != null)
			{
				point.Write(writer, "pt", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		public MoveToElement CopyMoveTo()
		{
			MoveToElement copy = new MoveToElement();
			{
				// A null point stays null in the copy rather than being cloned.
				copy.point = ((point == null) ? null : point.CloneTyped());
			}
			return copy;
		}
		
		public override ElementBase CloneElement()
		{
			return CopyMoveTo();
		}
	}
}
