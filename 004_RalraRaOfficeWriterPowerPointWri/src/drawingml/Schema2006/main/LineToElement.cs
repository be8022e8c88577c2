/*
 * Reads and writes a DrawingML 2006 main element whose only content is a pt child, held in point.
 * The reading constructor offers each element to the base ProcessElement first, and parses a pt
 * element that it did not handle into a Point through a subtree reader. WriteChildren writes a
 * newline and then that point as pt, and CloneElement copies the point through CloneTyped.
 */
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal class LineToElement : ElementBase
	{
		/// <summary>
		/// Holds the most recent pt element read; if the input has several, each later one replaces
		/// the earlier.
		/// </summary>
		private Point point;

		public LineToElement()
		 : base()
		{
		}
		
		public LineToElement(System.Xml.XmlReader reader)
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
					// ReadSubtree limits Point to this pt element, and the extra Read places the
					// subtree reader on the pt start node before Point reads from it.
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
		
		public LineToElement CopyLineTo()
		{
			LineToElement copy = new LineToElement();
			{
				copy.point = ((point == null) ? null : point.CloneTyped());
			}
			return copy;
		}
		
		public override ElementBase CloneElement()
		{
			return CopyLineTo();
		}
	}
}
