/*
 * Represents a DrawingML main-namespace element with no attributes or child content of its own,
 * read and written through the shared ElementBase machinery. The XmlReader constructor moves
 * through the remaining nodes and gives each element to ProcessElement, skipping the subtree of
 * any element it accepts. Output uses the drawingml/2006/main namespace, and both Copy and
 * CloneElement produce a new, empty instance.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal class PassThroughTextEffect : ElementBase, ICopyable, IElementWriter
	{
		public PassThroughTextEffect()
		{
		}
			public PassThroughTextEffect(XmlReader reader)
				: base (reader)
		{
				XmlReader subReader = reader;
				bool executeSubReader = false;

				while (!subReader.EOF)
				{
					if (!executeSubReader)
						subReader.Read();
					executeSubReader = false;
					// Text, whitespace and end tags are passed over; only element nodes reach
					// ProcessElement.
					if (subReader.NodeType != XmlNodeType.Element)
						continue;
					executeSubReader = ProcessElement(subReader);
					// Skip lands on the next node itself, which is why executeSubReader stays true
					// here: it stops the Read at the top of the next pass.
					if (executeSubReader)
						subReader.Skip();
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

		public override void WriteElement(TextWriter writer, string element, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		void IElementWriter.WriteElement(TextWriter stream, string element, WriteContext xsiType, bool usePrefix)
		{
			WriteElement(stream, element, xsiType, usePrefix);
		}

		public override void WriteElement(TextWriter writer, string element, WriteContext context)
		{
			WriteElementCore(writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(TextWriter stream, string element, WriteContext xsiType)
		{
			WriteElement(stream, element, xsiType);
		}

		/// <summary>
		/// Empty because the element has no attributes to emit; WriteChildren is empty for the same
		/// reason.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
		}

		void IElementWriter.WriteAttributes(TextWriter stream)
		{
			WriteAttributes(stream);
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}

		void IElementWriter.WriteChildren(TextWriter stream, WriteContext properties)
		{
			WriteChildren(stream, properties);
		}

		public PassThroughTextEffect CloneTextElement()
		{

			PassThroughTextEffect passThroughTextEffect = new PassThroughTextEffect();

			return passThroughTextEffect;
		}

		public ICopyable Copy()
		{
			return CloneTextElement();
		}

		public override ElementBase CloneElement()
		{
			return CloneTextElement();
		}
	}
}
