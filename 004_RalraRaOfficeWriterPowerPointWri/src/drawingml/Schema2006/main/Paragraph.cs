/*
 * Models a DrawingML text paragraph with optional paragraph properties, an ordered mix of text
 * runs, line breaks and fields, and end-of-paragraph run properties. Runs, breaks and fields go
 * into three typed ChoiceLists that wrap one shared textRuns list, so parsing appends each item in
 * document order whatever its kind. ClearState registers an element name for each run type under
 * the EG_TextRun group. WriteRuns uses those names to write each stored object back as "r", "br"
 * or "fld".
 */
using System.IO;
using System.Xml;
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// A description for this paragraph’s text content and its properties.
	/// </summary>
	internal partial class Paragraph : ElementBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Paragraph"/> class.
		/// </summary>
		public Paragraph() : base()
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Paragraph"/> class by using the specified <see cref="System.Xml.XmlReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to parse.</param>
		public Paragraph(System.Xml.XmlReader reader) : base(reader)
		{
			XmlReader currentReader = reader;
			bool didParse = false;
			// This is the same read-or-skip loop as the other parsers here: Read is suppressed
			// after a Skip, since Skip has already advanced the reader.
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
				if (didParse = base.ProcessElement(currentReader))
				{
					currentReader.Skip();
					continue;
				}
				switch (currentReader.LocalName)
				{
					// pPr and endParaRPr each hold a single object, so a repeated element replaces
					// the earlier one.
					case "pPr":
						XmlReader paragraphPropertiesReader = currentReader.ReadSubtree();
						paragraphPropertiesReader.Read();
						paragraphProperties = new ParagraphProperties(paragraphPropertiesReader);
						break;
					case "endParaRPr":
						XmlReader endParaRPrReader = currentReader.ReadSubtree();
						endParaRPrReader.Read();
						endParagraphProperties = new TextCharacterProperties(endParaRPrReader);
						break;
					case "r":
						// A list created here still wraps textRuns, so this run keeps its position
						// relative to breaks and fields.
						if (regularRuns == null)
						{
							regularRuns = new ChoiceList<TextRun, IDeepCopy>(textRuns);
						}
						XmlReader runReader = currentReader.ReadSubtree();
						runReader.Read();
						TextRun run = new TextRun(runReader);
						regularRuns.Add(run);
						break;
					case "br":
						if (lineBreaks == null)
						{
							lineBreaks = new ChoiceList<RunProperties, IDeepCopy>(textRuns);
						}
						XmlReader brReader = currentReader.ReadSubtree();
						brReader.Read();
						// A br element is parsed into RunProperties and stored in the same
						// sequence as the runs.
						RunProperties lineBreak = new RunProperties(brReader);
						lineBreaks.Add(lineBreak);
						break;
					case "fld":
						if (textFields == null)
						{
							textFields = new ChoiceList<TextField, IDeepCopy>(textRuns);
						}
						XmlReader textFieldReader = currentReader.ReadSubtree();
						textFieldReader.Read();
						TextField textField = new TextField(textFieldReader);
						textFields.Add(textField);
						break;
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
			// Each ChoiceList below is constructed over this one list, the same sharing the reader
			// constructor relies on when it creates lists lazily.
			this.textRuns = new List<IDeepCopy>();
			this.regularRuns = new ChoiceList<TextRun, IDeepCopy>(this.textRuns);
			// Each RegisterChoice pairs a run type with its element name, for example TextField
			// with "fld". WriteRuns looks the name up by each object's runtime type.
			this.RegisterChoice("EG_TextRun", typeof(TextRun), "r");
			this.lineBreaks = new ChoiceList<RunProperties, IDeepCopy>(this.textRuns);
			this.RegisterChoice("EG_TextRun", typeof(RunProperties), "br");
			this.textFields = new ChoiceList<TextField, IDeepCopy>(this.textRuns);
			this.RegisterChoice("EG_TextRun", typeof(TextField), "fld");
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
		}

		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			// The child order of pPr, runs, then endParaRPr follows the sequence the DrawingML
			// schema requires for a paragraph.
			this.WriteParagraphProperties(writer, context);
			this.WriteRuns(writer, context);
			this.WriteEndParagraphProperties(writer, context);
		}

		public void WriteParagraphProperties(System.IO.TextWriter writer, WriteContext constructInfo)
		{
			writer.Write("\n");
			if (paragraphProperties != null)
			{
				paragraphProperties.Write(writer, "pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", constructInfo);
			}
		}

		public void WriteEndParagraphProperties(System.IO.TextWriter writer, WriteContext constructInfo)
		{
			writer.Write("\n");
			if (endParagraphProperties != null)
			{
				endParagraphProperties.Write(writer, "endParaRPr", "http://schemas.openxmlformats.org/drawingml/2006/main", constructInfo);
			}
		}

		public void WriteRuns(System.IO.TextWriter writer, WriteContext constructInfo)
		{
			if (textRuns == null)
			{
				return;
			}
			// A newline is written before each entry even if it is null, and a null entry writes
			// nothing else.
			foreach (IDeepCopy run in textRuns)
			{
				writer.Write("\n");
				if (run != null)
				{
					run.Write(writer, this.GetElementName("EG_TextRun", run.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", constructInfo);
				}
			}
		}

		public Paragraph Copy()
		{
			Paragraph devOperationClone = new Paragraph();
			devOperationClone.paragraphProperties = paragraphProperties == null ? null : paragraphProperties.CopyProperties();
			devOperationClone.endParagraphProperties = endParagraphProperties == null ? null : endParagraphProperties.CopyProperties();
			// Runs are cloned one by one and appended in source order, so the copy writes the same
			// sequence of runs, breaks and fields.
			foreach (IDeepCopy run in textRuns)
			{
				devOperationClone.textRuns.Add((IDeepCopy)run.Clone());
			}
			return devOperationClone;
		}

		public override ElementBase CloneElement()
		{
			return Copy();
		}
	}
}
