/*
 * Represents an autofit setting with no attributes or children, written as an empty element in the
 * drawingml main namespace. The reader constructor only consumes the element's content, offering
 * each child element to the base class. Copy returns a fresh instance because there is no state to
 * carry over.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents an autofit setting that has no attributes or child elements.
	/// </summary>
	internal class ShapeAutofit : ElementBase, IAutofit, IElementWriter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ShapeAutofit"/> class.
		/// </summary>
		public ShapeAutofit() : base()
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShapeAutofit"/> class by using the specified <see cref="System.Xml.XmlReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to parse.</param>
		public ShapeAutofit(System.Xml.XmlReader reader) : base(reader)
		{
			XmlReader currentReader = reader;
			bool didParse = false;
			// The loop runs until the reader reaches EOF. The caller should therefore pass a
			// reader scoped to this element, such as one from ReadSubtree, or the loop would
			// consume the rest of the document.
			while (!(currentReader.EOF))
			{
				if (!(didParse))
				{
					currentReader.Read();
				}
				didParse = false;
				if (currentReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// Skip moves to the next sibling, so didParse stays true and the next pass leaves
				// out its Read.
				if (didParse = base.ProcessElement(currentReader))
				{
					currentReader.Skip();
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
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		/// <summary>
		/// The explicit IElementWriter members forward to the public overrides; the bool passed
		/// here arrives as declareNamespaces.
		/// </summary>
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext constructInfo, bool isCollectionItem)
		{
			this.WriteElement(writer, name, constructInfo, isCollectionItem);
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext constructInfo)
		{
			this.WriteElement(writer, name, constructInfo);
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

		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext constructInfo)
		{
			this.WriteChildren(writer, constructInfo);
		}

		public ShapeAutofit Copy()
		{
			ShapeAutofit devOperationClone = new ShapeAutofit();
			return devOperationClone;
		}

		/// <summary>
		/// Satisfies IAutofit by returning the same fresh copy as Copy and CloneElement.
		/// </summary>
		IAutofit IAutofit.Clone()
		{
			return Copy();
		}

		public override ElementBase CloneElement()
		{
			return Copy();
		}
	}
}
