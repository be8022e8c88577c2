/*
 * Models a DrawingML main-namespace element that carries no attributes or children of its own. The
 * reader constructor consumes the remaining nodes and passes each element to ProcessElement.
 * Writing goes through WriteElementCore with the drawingml/2006/main namespace, while
 * WriteAttributes and WriteChildren add nothing. Copy and CloneElement both return a fresh empty
 * instance, since the class holds no fields to carry over.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal class PassThroughEffect : ElementBase, ICopyable, IElementWriter
	{
		public PassThroughEffect()
		{
		}
			public PassThroughEffect(XmlReader reader)
				: base (reader)
		{
				XmlReader subReader = reader;
				bool executeSubReader = false;

				while (!subReader.EOF)
				{
					// After ProcessElement claims an element, Skip has already advanced past its
					// subtree, so the next pass must not Read again.
					if (!executeSubReader)
						subReader.Read();
					executeSubReader = false;
					if (subReader.NodeType != XmlNodeType.Element)
						continue;
					executeSubReader = ProcessElement(subReader);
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

		/// <summary>
		/// Forwards to the public override, so the interface path and the base-class path end in
		/// the same WriteElementCore call.
		/// </summary>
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

		public PassThroughEffect CloneTyped()
		{

			// Nothing is copied because the class declares no state of its own.
			PassThroughEffect positivefixedangle = new PassThroughEffect();

			return positivefixedangle;
		}

		public ICopyable Copy()
		{
			return CloneTyped();
		}

		public override ElementBase CloneElement()
		{
			return CloneTyped();
		}
	}
}
