/*
 * Reads and writes an element in the DrawingML 2006 main namespace that has no attributes and no
 * child content of its own. The reading constructor passes each element node to the base
 * ProcessElement and skips whatever it handles. Writing goes through WriteElementCore with the
 * fixed namespace, and CloneElement returns a new empty instance.
 */
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal class CloseElement : ElementBase
	{
		public CloseElement()
		 : base()
		{
		}
		
		public CloseElement(System.Xml.XmlReader reader)
		 : base(reader)
		{
			System.Xml.XmlReader current = reader;
			// handled records that Skip already moved the reader onto the next node, so the
			// following pass must not call Read again or that node would be passed over
			// unexamined.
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
				}
			}
		}
		
		protected override void ResetState()
		{
		}
		
		protected override void InitializeState()
		{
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
		}
		
		public CloseElement CreateCloseCopy()
		{
			CloseElement copy = new CloseElement();
			return copy;
		}
		
		public override ElementBase CloneElement()
		{
			return CreateCloseCopy();
		}
	}
}
