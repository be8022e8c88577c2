using System;
using System.Globalization;
using System.Xml;
using System.IO;
using WriteContext = RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;    

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Represents a text run element holding run properties ('rPr') and text ('t').
	/// </summary>
	internal partial class TextRun : ElementBase, IDeepCopy, IElementWriter
	{
		/// <summary>
		/// Initializes a new instance of the TextRun class.
		/// </summary>
		public TextRun()
			: base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the TextRun class from the specified XmlReader.
		/// </summary>
		/// <param name="reader">The XmlReader to load from.</param>
		public TextRun(XmlReader reader)
			: base(reader)
		{
			// The reader is positioned on the run element itself; each loop pass handles one child
			// element until the reader reaches end of input.
			XmlReader localReader = reader;
			bool readOk = false;
			while (!localReader.EOF)
			{
				// When the previous pass already advanced the reader (by Skip or ReadInnerXml),
				// reading again here would jump past the next node, so the flag suppresses that
				// read.
				if (!readOk)
					localReader.Read();
				readOk = false;
				if (localReader.NodeType != XmlNodeType.Element)
					continue;
				// Elements the base class recognizes are consumed there and skipped so their
				// content is not mistaken for 'rPr' or 't'.
				readOk = base.ProcessElement(localReader);
				if (readOk)
				{
					localReader.Skip();
					continue;
				}
				if (localReader.LocalName == "rPr")
				{
					// A subtree reader limits the properties parser to the 'rPr' element, so it
					// cannot read beyond it into sibling elements.
					XmlReader tmpReader = localReader.ReadSubtree();
					tmpReader.Read();
					runProperties = new TextCharacterProperties(tmpReader);
				}
				else if (localReader.LocalName == "t")
				{
					// ReadInnerXml moves the reader past the 't' element, which is why readOk is
					// set so the loop does not call Read again. Entity references are HTML-decoded
					// so the stored text holds plain characters.
					text = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), CultureInfo.InvariantCulture);
					readOk = true;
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

		/// <summary>
		/// Gets or sets a TextCharacterProperties object that represents the 'rPr' element
		/// </summary>
		public TextCharacterProperties RunProperties
		{
			get { return runProperties; }
			set { runProperties = value; }
		}

		/// <summary>
		/// Writes the element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write this element to</param>
		/// <param name="elementName">The tag name to use for wrapping the current element</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		/// <param name="declareNamespaces">A value indicating whether to ignore state for whether to write this element (i.e. use for 'required')</param>
		public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
		{
			base.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool isElementRequired)
		{
			((ElementBase)this).WriteElement(writer, elementName, context, isElementRequired);
		}

		/// <summary>
		/// Serializes the current object
		/// </summary>
		/// <param name="writer">The TextWriter to write output to</param>
		/// <param name="elementName">The tag name to use for wrapping the current element</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			base.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			((ElementBase)this).WriteElement(writer, elementName, context);
		}

		/// <summary>
		/// Writes any attributes for the current element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write to</param>
		public override void WriteAttributes(TextWriter writer)
		{
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer)
		{
			((ElementBase)this).WriteAttributes(writer);
		}

		/// <summary>
		/// Writes any elements for the current element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write any elements for the element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// Run properties are written before the text to keep the 'rPr' then 't' child order
			// the run element uses.
			this.WriteRunProperties(writer, context);
			this.WriteText(writer, context);
		}

		void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
		{
			((ElementBase)this).WriteChildren(writer, context);
		}

		/// <summary>
		/// Writes the 'rPr' element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write the 'rPr' element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public void WriteRunProperties(TextWriter writer, WriteContext context)
		{
			// The newline is written even when there are no run properties, so output always
			// starts the content on a new line.
			writer.Write("\n");
			if (runProperties == null)
				return;
			runProperties.Write(writer, "rPr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// Writes the 't' element to the specified TextWriter
		/// </summary>
		/// <param name="writer">The TextWriter to write the 't' element to</param>
		/// <param name="context">An object that gives the element insight to needed context used during serialization</param>
		public void WriteText(TextWriter writer, WriteContext context)
		{
			// A null text writes no 't' element at all; an empty string still writes one.
			if (text == null)
				return;
			ElementBase.WriteSimpleElement(writer, context, "t", "http://schemas.openxmlformats.org/drawingml/2006/main", text);
		}

		/// <summary>
		/// Initializes a new object that is a deep copy of the current instance
		/// </summary>
		/// <returns>Returns a TextRun object that is a deep copy of the current instance</returns>
		new public TextRun Clone()
		{
			TextRun value = new TextRun();
			// Run properties are copied rather than shared, so editing the clone's formatting
			// leaves this run unchanged.
			value.runProperties = runProperties == null ? (TextCharacterProperties)null : runProperties.CopyProperties();
			value.text = text;
			return value;
		}

		IDeepCopy IDeepCopy.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Initializes a new object that is a deep copy of the current instance
		/// </summary>
		/// <returns>Returns a TextRun object that is a deep copy of the current instance</returns>
		public override ElementBase CloneElement()
		{
			return this.Clone();
		}
	}
}
