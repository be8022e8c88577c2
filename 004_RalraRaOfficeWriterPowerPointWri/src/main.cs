using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	namespace drawingml.Schema2006.main
	{
		/// <summary>
		/// Element with no attributes and no children. Parsing only walks past its content, and
		/// writing emits an empty element in the DrawingML 2006 main namespace.
		/// </summary>
		internal class FillStubA : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase, ITextFontCopy, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
		{
			public FillStubA()
			{
			}
			/// <summary>
			/// Every child element goes through ProcessElement and is otherwise ignored. Nothing is
			/// stored, so CreateCopy returns a new empty instance.
			/// </summary>
			public FillStubA(System.Xml.XmlReader reader) : base(reader)
			{
				bool skipped = false;
				// Reads until the end of the input. Only element nodes are handed on. Text,
				// whitespace and end tags are passed over.
				while (!reader.EOF)
				{
					if (!skipped)
					{
						reader.Read();
					}
					skipped = false;
					if (reader.NodeType != System.Xml.XmlNodeType.Element)
					{
						continue;
					}
					// When ProcessElement returns true, the whole element and its subtree are
					// skipped, and the next pass must not call Read() again.
					skipped = ProcessElement(reader);
					if (skipped)
					{
						reader.Skip();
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
				WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
			}
			/// <summary>
			/// The explicit interface members forward to the public overrides, so both call paths
			/// produce the same output.
			/// </summary>
			void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool indent)
			{
				WriteElement(writer, name, context, indent);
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
			public FillStubA CreateCopy()
			{
				FillStubA result = new FillStubA();
				return result;
			}
			public ITextFontCopy CopyNode()
			{
				return CreateCopy();
			}
			public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
			{
				return CreateCopy();
			}
		}
		/// <summary>
		/// Same shape as FillStubA, but exposed for copying through ICloneableElement.
		/// </summary>
		internal partial class FillStubB : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase, ICloneableElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
		{
			public FillStubB()
			{
			}
			/// <summary>
			/// Walks past all content and keeps none of it. A skipped element does not trigger a
			/// second Read().
			/// </summary>
			public FillStubB(System.Xml.XmlReader reader) : base(reader)
			{
				bool skipped = false;
				while (!reader.EOF)
				{
					if (!skipped)
					{
						reader.Read();
					}
					skipped = false;
					if (reader.NodeType != System.Xml.XmlNodeType.Element)
					{
						continue;
					}
					skipped = ProcessElement(reader);
					if (skipped)
					{
						reader.Skip();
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
				WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
			}
			void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool indent)
			{
				WriteElement(writer, name, context, indent);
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
			public FillStubB CreateCopy()
			{
				FillStubB result = new FillStubB();
				return result;
			}
			public ICloneableElement CloneNode()
			{
				return CreateCopy();
			}
			public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
			{
				return CreateCopy();
			}
		}
		/// <summary>
		/// Same shape as FillStubA, but it implements IFillProperties, so it can stand wherever a
		/// fill is expected and copies through CopyFill.
		/// </summary>
		internal partial class FillStubC : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase, IFillProperties, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
		{
			public FillStubC()
			{
			}
			/// <summary>
			/// Walks past all content and keeps none of it. A skipped element does not trigger a
			/// second Read().
			/// </summary>
			public FillStubC(System.Xml.XmlReader reader) : base(reader)
			{
				bool skipped = false;
				while (!reader.EOF)
				{
					if (!skipped)
					{
						reader.Read();
					}
					skipped = false;
					if (reader.NodeType != System.Xml.XmlNodeType.Element)
					{
						continue;
					}
					skipped = ProcessElement(reader);
					if (skipped)
					{
						reader.Skip();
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
				WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
			}
			void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool indent)
			{
				WriteElement(writer, name, context, indent);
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
			public FillStubC CreateCopy()
			{
				FillStubC result = new FillStubC();
				return result;
			}
			public IFillProperties CopyFill()
			{
				return CreateCopy();
			}
			public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
			{
				return CreateCopy();
			}
		}
#if DUPLICATE_RENDERING // second rendering of FillProperties; drawingml/Schema2006/main/FillProperties.cs is built
		internal partial class FillProperties : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase, IFillProperties, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
		{
			/// <summary>
			/// Holds one of six DrawingML fill choices, with currentKind marking which one is
			/// active.
			/// </summary>
			public FillProperties()
			{
			}
			/// <summary>
			/// Reads the child elements and stores the fill they describe. Unknown element names
			/// that ProcessElement does not skip are passed over.
			/// </summary>
			public FillProperties(System.Xml.XmlReader reader) : base(reader)
			{
				// True only right after reader.Skip(), which already leaves the reader on the next
				// node. Calling Read() again then would step over that node without looking at it.
				bool skipped = false;
				while (!reader.EOF)
				{
					if (!skipped)
					{
						reader.Read();
					}
					skipped = false;
					if (reader.NodeType != System.Xml.XmlNodeType.Element)
					{
						continue;
					}
					skipped = ProcessElement(reader);
					if (skipped)
					{
						reader.Skip();
						// A skipped element is never also matched against the fill names below.
						continue;
					}
					// Each fill choice is read through its own subtree reader, so the child parser
					// sees only that element. Read() moves the new reader onto the element itself
					// before it is handed on. If more than one fill child appears, currentKind
					// keeps the last one. Elements stored earlier stay in their fields but are not
					// written.
					if (reader.LocalName == "noFill")
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						noFillElement = new IgnoredElement(subReader);
						// currentKind picks the single fill that WriteChildren emits. Changing it
						// without setting the matching field writes a newline and no element.
						currentKind = FillKind.NoFill;
					}
					else if (reader.LocalName == "solidFill")
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						solidFillElement = new ColorChoice(subReader);
						currentKind = FillKind.SolidFill;
					}
					else if (reader.LocalName == "gradFill")
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						gradFillElement = new GradientFill(subReader);
						currentKind = FillKind.GradientFill;
					}
					else if (reader.LocalName == "blipFill")
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						blipFillElement = new BlipFill2(subReader);
						currentKind = FillKind.BlipFill;
					}
					else if (reader.LocalName == "pattFill")
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						pattFillElement = new PatternFill(subReader);
						currentKind = FillKind.PatternFill;
					}
					else if (reader.LocalName == "grpFill")
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						grpFillElement = new NoFill(subReader);
						currentKind = FillKind.GroupFill;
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
			/// The element name comes from the caller. Only the namespace is fixed here.
			/// </summary>
			public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
			{
				WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
			}
			void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool indent)
			{
				WriteElement(writer, name, context, indent);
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
			/// <summary>
			/// All six writers are called, but each returns at once unless currentKind matches its
			/// own kind. So at most one fill element is written. On a new instance nothing is
			/// parsed, and only a fill whose kind equals the default value of currentKind can
			/// appear.
			/// </summary>
			public override void WriteChildren(TextWriter writer, WriteContext context)
			{
				WriteNoFill(writer, context);
				WriteSolidFill(writer, context);
				WriteGradientFill(writer, context);
				WriteBlipFill(writer, context);
				WritePatternFill(writer, context);
				WriteGroupFill(writer, context);
			}
			void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
			{
				WriteChildren(writer, context);
			}
			public void WriteNoFill(TextWriter writer, WriteContext context)
			{
				// The newline is written once the kind matches, even when the stored element is
				// null. In that case the output gets an empty line and no element.
				if (currentKind != FillKind.NoFill)
				{
					return;
				}
				// The newline comes before the child element, so each written fill starts on its
				// own line.
				writer.Write("\n");
				if (noFillElement != null)
				{
					noFillElement.Write(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
			public void WriteSolidFill(TextWriter writer, WriteContext context)
			{
				if (currentKind != FillKind.SolidFill)
				{
					return;
				}
				writer.Write("\n");
				if (solidFillElement != null)
				{
					solidFillElement.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
			public void WriteGradientFill(TextWriter writer, WriteContext context)
			{
				if (currentKind != FillKind.GradientFill)
				{
					return;
				}
				writer.Write("\n");
				if (gradFillElement != null)
				{
					gradFillElement.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
			public void WriteBlipFill(TextWriter writer, WriteContext context)
			{
				if (currentKind != FillKind.BlipFill)
				{
					return;
				}
				writer.Write("\n");
				if (blipFillElement != null)
				{
					blipFillElement.Write(writer, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
			public void WritePatternFill(TextWriter writer, WriteContext context)
			{
				if (currentKind != FillKind.PatternFill)
				{
					return;
				}
				writer.Write("\n");
				if (pattFillElement != null)
				{
					pattFillElement.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
			public void WriteGroupFill(TextWriter writer, WriteContext context)
			{
				if (currentKind != FillKind.GroupFill)
				{
					return;
				}
				writer.Write("\n");
				if (grpFillElement != null)
				{
					grpFillElement.Write(writer, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
			/// <summary>
			/// Each stored fill is copied through its own copy method, and null fields stay null.
			/// currentKind is copied as well, so the clone writes the same fill as the original.
			/// </summary>
			public FillProperties Clone()
			{
				FillProperties copy = new FillProperties();
				copy.noFillElement = ((noFillElement == null) ? null : noFillElement.Copy());
				copy.solidFillElement = ((solidFillElement == null) ? null : solidFillElement.DeepCopy());
				copy.gradFillElement = ((gradFillElement == null) ? null : gradFillElement.DeepCopy());
				copy.blipFillElement = ((blipFillElement == null) ? null : blipFillElement.Clone());
				copy.pattFillElement = ((pattFillElement == null) ? null : pattFillElement.Clone());
				copy.grpFillElement = ((grpFillElement == null) ? null : grpFillElement.Create());
				copy.currentKind = currentKind;
				return copy;
			}
			/// <summary>
			/// Returns the same deep copy as Clone, typed as IFillProperties.
			/// </summary>
			public IFillProperties CopyFill()
			{
				return Clone();
			}
			public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
			{
				return Clone();
			}
		}
#endif
	}
}
