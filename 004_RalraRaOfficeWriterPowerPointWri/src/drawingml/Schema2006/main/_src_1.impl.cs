/*
 * A DrawingML element with no attributes and no children of its own. Reading only passes child
 * elements to ProcessElement and skips the ones it reports, and writing emits just the element
 * shell in the DrawingML main namespace.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class GenericDrawingElement : ElementBase, ColorTransformItem, IElementWriter
	{
		public GenericDrawingElement() : base()
		{
		}

		public GenericDrawingElement(System.Xml.XmlReader reader) : base(reader)
		{
			var elementReader = reader;
			var skipped = false;

			// The loop runs to the reader's EOF; after a Skip the next Read is left out, because
			// Skip already moved to the following node.
			while (!elementReader.EOF)
			{
				if (!skipped)
				{
					elementReader.Read();
				}

				skipped = false;
				if (elementReader.NodeType == XmlNodeType.Element)
				{
					skipped = ProcessElement(elementReader);
					if (skipped)
					{
						elementReader.Skip();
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

		/// <summary>
		/// The explicit IElementWriter members forward to the public overrides, so writing through
		/// the interface and writing through ElementBase give the same output.
		/// </summary>
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool flag)
		{
			this.WriteElement(writer, name, context, flag);
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			this.WriteElement(writer, name, context);
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
		}

		void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		}

		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			this.WriteChildren(writer, context);
		}

		/// <summary>
		/// No fields are copied; the copy is a new instance from the parameterless constructor.
		/// </summary>
		public GenericDrawingElement Clone()
		{
			var copy = new GenericDrawingElement();
			return copy;
		}

		/// <summary>
		/// Returns the same kind of copy as Clone, typed as ColorTransformItem.
		/// </summary>
		public ColorTransformItem CloneColorTransform()
		{
			return this.Clone();
		}

		public override ElementBase CloneElement()
		{
			return this.Clone();
		}
	}
}
