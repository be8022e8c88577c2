/*
 * Reads an element without keeping any of its content and writes it back as an empty element in
 * the DrawingML main namespace, with no attributes or children. Because it implements
 * ColorTransformItem, it can stand where color transform items are expected.
 */
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// A class that encapsulates data in a schema entity.
	/// </summary>
	internal class IgnoredContent : ElementBase, ColorTransformItem, IElementWriter
	{
		public IgnoredContent()
		{
		}

		public IgnoredContent(System.Xml.XmlReader reader) : base(reader)
		{
			// After Skip the reader already rests on the next node, so the Read is left out for
			// one pass to avoid passing over it. Elements the base ProcessElement does not accept
			// are simply read through.
			bool handled = false;
			while(!reader.EOF)
			{
				if(!handled)
				{
					reader.Read();
				}

				handled = false;
				if(reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					handled = ProcessElement(reader);
					if(handled)
					{
						reader.Skip();
					}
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

		/// <summary>
		/// The copy is a fresh instance, and nothing read from input is carried over.
		/// </summary>
		public IgnoredContent CreateCopy()
		{
			IgnoredContent copy = new IgnoredContent();
			return copy;
		}

		ColorTransformItem ColorTransformItem.Clone()
		{
			return CreateCopy();
		}

		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}
	}
}
