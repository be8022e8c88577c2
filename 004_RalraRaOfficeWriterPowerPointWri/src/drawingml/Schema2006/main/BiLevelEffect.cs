/*
 * Holds one DrawingML main-namespace element whose only data of its own is the thresh attribute.
 * The value is kept as a string, with a flag that records whether it was read. The reader
 * constructor captures thresh and then walks the remaining nodes, handing each element to
 * ProcessElement. The write methods emit the element under the drawingml/2006/main namespace with
 * thresh as its attribute. Both copy entry points return a new instance that carries threshold and
 * its flag.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class BiLevelEffect : ElementBase, ICopyable, IElementWriter
	{
		public BiLevelEffect()
		{
		}
			public BiLevelEffect(XmlReader reader)
				: base (reader)
		{
					string attribValue = null;

					attribValue = reader.GetAttribute("thresh", "");
					// A missing attribute gives null and an empty one has length zero; both leave
					// threshold unset and hasThreshold false.
					if (attribValue != null && attribValue.Length > 0)
					{
						this.threshold = Convert.ToString(attribValue, System.Globalization.CultureInfo.InvariantCulture);
						this.hasThreshold = true;
					}

				XmlReader subReader = reader;
				bool executeSubReader = false;

				while (!subReader.EOF)
				{
					// Read is left out after a Skip because Skip has already moved the reader to
					// the following node; reading again would pass over a sibling element.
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
		/// Explicit interface members only forward to the public overrides, so behaviour changes
		/// belong in the overrides.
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
			writer.Write(" thresh=\"");
			ElementBase.WriteValue(writer, (object)threshold);
			writer.Write("\"");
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

		public BiLevelEffect CloneBiLevel()
		{

			BiLevelEffect positivefixedpercentage = new BiLevelEffect();

				// The flag is copied with the value, so the clone keeps the record of whether
				// thresh was read.
				positivefixedpercentage.threshold = this.threshold;
				positivefixedpercentage.hasThreshold = this.hasThreshold;

			return positivefixedpercentage;
		}

		public ICopyable Copy()
		{
			return CloneBiLevel();
		}

		public override ElementBase CloneElement()
		{
			return CloneBiLevel();
		}
	}
}
