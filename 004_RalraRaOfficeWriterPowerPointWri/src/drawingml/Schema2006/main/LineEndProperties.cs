/*
 * Holds the type, length and width of a DrawingML line end, each with a flag telling whether it
 * was given, read from an XmlReader and written back or copied. Only specified values are written
 * or copied, and WriteChildren writes no content of its own.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class LineEndProperties : ElementBase
	{
		public LineEndProperties() : base()
		{
		}

		public LineEndProperties(System.Xml.XmlReader reader) : base(reader)
		{
			// Each attribute is parsed by its value type only when present and non-empty;
			// otherwise its flag stays false, and the attribute is neither written nor copied.
			string value = reader.GetAttribute("type", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.lineEndType = LineEndTypeValue.Parse(value);
					this.lineEndTypeSpecified = true;
				}
			}

			value = reader.GetAttribute("len", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.length = LengthValue.Parse(value);
					this.lengthSpecified = true;
				}
			}

			value = reader.GetAttribute("w", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.width = WidthValue.Parse(value);
					this.widthSpecified = true;
				}
			}

			var elementReader = reader;
			var skipped = false;

			// Every child element is offered to ProcessElement and skipped with its subtree when
			// that returns true. After a Skip the next Read is left out, because the reader
			// already sits on the following node. The loop runs to the reader's EOF.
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
			// Clearing the flags is enough to make WriteAttributes and Clone ignore any stale
			// values.
			this.lineEndTypeSpecified = false;
			this.widthSpecified = false;
			this.lengthSpecified = false;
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
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// The output order is type, w, len, which differs from the order the constructor reads
			// them.
			if (this.lineEndTypeSpecified)
			{
				writer.Write(" type=\"");
				ElementBase.WriteValue(writer, lineEndType);
				writer.Write("\"");
			}

			if (this.widthSpecified)
			{
				writer.Write(" w=\"");
				ElementBase.WriteValue(writer, width);
				writer.Write("\"");
			}

			if (this.lengthSpecified)
			{
				writer.Write(" len=\"");
				ElementBase.WriteValue(writer, length);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
		}

		public LineEndProperties Clone()
		{
			var copy = new LineEndProperties();

			if (this.lineEndTypeSpecified)
			{
				copy.lineEndTypeSpecified = true;
				copy.lineEndType = this.lineEndType;
			}

			if (this.widthSpecified)
			{
				copy.widthSpecified = true;
				copy.width = this.width;
			}

			if (this.lengthSpecified)
			{
				copy.lengthSpecified = true;
				copy.length = this.length;
			}

			return copy;
		}

		public override ElementBase CloneElement()
		{
			return Clone();
		}
	}
}
