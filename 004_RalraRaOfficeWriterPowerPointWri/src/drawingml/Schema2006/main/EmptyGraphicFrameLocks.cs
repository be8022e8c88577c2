/*
 * Reads and writes an element that keeps no attributes or children of its own. The reading
 * constructor walks the reader's element nodes, hands each one to the base ProcessElement, and
 * skips that node's subtree when it returns true. Writing emits only the element name in the
 * DrawingML 2006 main namespace. The explicit IElementWriter members forward to the public
 * overrides, and both clone methods return a fresh instance because there is no state to copy.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class EmptyGraphicFrameLocks : ElementBase, ColorTransformChoice, IElementWriter
    {
        public EmptyGraphicFrameLocks()
        {
        }
		public EmptyGraphicFrameLocks(XmlReader reader) : base(reader)
		{
			XmlReader subReader = reader;
			bool skipped = false;
			// subReader is the same object as reader, so this loop consumes the passed reader all
			// the way to its end.
			while (!subReader.EOF)
			{
				// After Skip the reader already sits on the next node, so the Read is left out
				// once to avoid passing over that node.
				if (!skipped)
					subReader.Read();
				skipped = false;
				if (subReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				skipped = ProcessElement(subReader);
				if (skipped)
				{
					subReader.Skip();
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
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			// WriteElementCore receives the DrawingML 2006 main namespace URI because this type
			// cannot produce it itself.
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool flag)
		{
			WriteElement(writer, name, context, flag);
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElement(writer, name, context);
		}
		public override void WriteAttributes(TextWriter writer)
		{
		}
		void IElementWriter.WriteAttributes(TextWriter writer)
		{
			WriteAttributes(writer);
		}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}
		void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteChildren(writer, context);
		}
		public EmptyGraphicFrameLocks CreateEmpty()
		{
			EmptyGraphicFrameLocks target = new EmptyGraphicFrameLocks();
			return target;
		}
        public ColorTransformChoice Clone()
        {
			return CreateEmpty();
        }
        public override ElementBase CloneElement()
        {
			return CreateEmpty();
        }
    }
}
