/*
 * Holds the font scale and line spacing reduction applied when text is shrunk to fit its shape,
 * read from and written as the fontScale and lnSpcReduction attributes. Both values are kept as
 * strings, with flags recording whether the source XML gave them. The reader constructor takes the
 * attributes first and then consumes the element's content, offering child elements only to the
 * base class. ResetState sets the defaults that WriteAttributes compares against to decide which
 * attributes to emit.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// The amount to adjust the text scale and line spacing by when auto fitting the text within a container.
	/// </summary>
	internal partial class NormalAutofit : ElementBase, IAutofit, IElementWriter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NormalAutofit"/> class.
		/// </summary>
		public NormalAutofit() : base()
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NormalAutofit"/> class by using the specified <see cref="System.Xml.XmlReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to parse.</param>
		public NormalAutofit(System.Xml.XmlReader reader) : base(reader)
		{
			// Attributes are read while the reader still sits on the start element; after the loop
			// below calls Read, GetAttribute would look at a child node instead.
			String attr = reader.GetAttribute("fontScale", "");
			if (attr != null)
			{
				// An empty attribute counts as absent, so the value and its Specified flag stay
				// untouched.
				if (attr.Length > 0)
				{
					// Convert.ToString on a string returns it as given, so a value such as "80%"
					// is stored verbatim without parsing or range checks.
					fontScale = Convert.ToString(attr, CultureInfo.InvariantCulture) as global::System.String;
					fontScaleSpecified = true;
				}
			}
			attr = reader.GetAttribute("lnSpcReduction", "");
			if (attr != null)
			{
				if (attr.Length > 0)
				{
					lineSpacingReduction = Convert.ToString(attr, CultureInfo.InvariantCulture) as global::System.String;
					lineSpacingReductionSpecified = true;
				}
			}
			XmlReader currentReader = reader;
			bool didParse = false;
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
				// Child elements the base class does not accept are read past without being
				// stored.
				if (didParse = base.ProcessElement(currentReader))
				{
					currentReader.Skip();
				}
			}
		}

		protected override void ResetState()
		{
			// The defaults are 100% scale and 0% reduction. WriteAttributes omits an attribute
			// whose value still equals its default and was not flagged as specified.
			fontScale = Convert.ToString("100%", CultureInfo.InvariantCulture) as global::System.String;
			lineSpacingReduction = Convert.ToString("0%", CultureInfo.InvariantCulture) as global::System.String;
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
			// Example: a fontScale of "100%" read from XML has fontScaleSpecified true and is
			// written back. A default-built object holding "100%" with the flag false writes
			// nothing, while "62.5%" is written either way.
			if (fontScale != Convert.ToString("100%", CultureInfo.InvariantCulture) || fontScaleSpecified)
			{
				writer.Write(" fontScale=\"");
				ElementBase.WriteValue(writer, fontScale);
				writer.Write("\"");
			}
			if (lineSpacingReduction != Convert.ToString("0%", CultureInfo.InvariantCulture) || lineSpacingReductionSpecified)
			{
				writer.Write(" lnSpcReduction=\"");
				ElementBase.WriteValue(writer, lineSpacingReduction);
				writer.Write("\"");
			}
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

		public NormalAutofit Copy()
		{
			NormalAutofit devOperationClone = new NormalAutofit();
			devOperationClone.fontScale = fontScale;
			// The Specified flags are copied too, so the clone writes the same attributes as the
			// source.
			devOperationClone.fontScaleSpecified = fontScaleSpecified;
			devOperationClone.lineSpacingReduction = lineSpacingReduction;
			devOperationClone.lineSpacingReductionSpecified = lineSpacingReductionSpecified;
			return devOperationClone;
		}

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
