/*
 * Reads and writes a DrawingML font reference element: an idx attribute parsed through
 * FontCollectionIndexConverter, plus at most one color child held in one of six fields. The reader
 * constructor walks the element's nodes, stores each recognized color child and records its kind
 * in itemChoice. WriteChildren emits only the field that itemChoice names. CreateCopy duplicates
 * the index, all six color fields and the choice, and both clone entry points return that copy.
 */
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// A class that encapsulates data in a schema entity.
	/// </summary>
	internal partial class FontReference : ElementBase, IFontReference, IElementWriter
	{
		public FontReference()
		{
		}

		/// <summary>
		/// Attributes are read before the loop, so the reader must sit on the element's start tag.
		/// The loop runs until reader.EOF, so a reader from ReadSubtree, like those handed to the
		/// children below, stops at this element's end.
		/// </summary>
		public FontReference(System.Xml.XmlReader reader) : base(reader)
		{
			string val = reader.GetAttribute("idx", "");
			// A missing or empty idx leaves idx and idxSpecified as they were.
			if(val != null && val.Length > 0)
			{
				idx = FontCollectionIndexConverter.Parse(val);
				idxSpecified = true;
			}

			// handled is true only right after Skip, which has already moved the reader to the
			// next node. Leaving out the Read then keeps that node from being passed over.
			bool handled = false;
			while(!reader.EOF)
			{
				if(!handled)
				{
					reader.Read();
				}

				handled = false;
				if(reader.NodeType != System.Xml.XmlNodeType.Element)
				{
					continue;
				}

				// Elements that the base ProcessElement accepts are consumed whole by Skip. Other
				// elements are matched by local name below. Unmatched names fall through, and the
				// loop reads on into their content.
				handled = ProcessElement(reader);
				if(handled)
				{
					reader.Skip();
				}
				else if(reader.LocalName == "scrgbClr")
				{
					// Each color child is parsed from its own subtree reader. The extra Read
					// places it on the child's start tag, and the child's parser cannot read past
					// the child's end.
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					scrgbClr = new SrgbColor2(subtree);
					// When several color children appear, the last one wins. For example, scrgbClr
					// followed by srgbClr leaves both fields set but itemChoice as SRgb, so only
					// srgbClr is written back.
					itemChoice = FontReference.ChoiceType.ScRgb;
				}
				else if(reader.LocalName == "srgbClr")
				{
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					srgbClr = new ColorTransform(subtree);
					itemChoice = FontReference.ChoiceType.SRgb;
				}
				else if(reader.LocalName == "hslClr")
				{
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					hslClr = new HslColorTransform(subtree);
					itemChoice = FontReference.ChoiceType.Hsl;
				}
				else if(reader.LocalName == "sysClr")
				{
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					sysClr = new SystemColor(subtree);
					itemChoice = FontReference.ChoiceType.Sys;
				}
				else if(reader.LocalName == "schemeClr")
				{
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					schemeClr = new SchemeColor(subtree);
					itemChoice = FontReference.ChoiceType.Scheme;
				}
				else if(reader.LocalName == "prstClr")
				{
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					prstClr = new PresetColor(subtree);
					itemChoice = FontReference.ChoiceType.Preset;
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

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		/// <summary>
		/// idx is written on every call, whether or not idxSpecified is set.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			writer.Write(" idx=\"");

			ElementBase.WriteValue(writer, idx);

			writer.Write("\"");
		}

		/// <summary>
		/// All six writers are called in turn, but each returns at once unless itemChoice names its
		/// color, so at most one child is emitted.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WriteScrgbColor(writer, context);
			WriteSrgbColor(writer, context);
			WriteHslColor(writer, context);
			WriteSysColor(writer, context);
			WriteSchemeColor(writer, context);
			WritePresetColor(writer, context);
		}

		public void WriteScrgbColor(System.IO.TextWriter writer, WriteContext context)
		{
			if(itemChoice != FontReference.ChoiceType.ScRgb)
			{
				return;
			}

			// The newline is written even when the matching field is null; in that case nothing
			// follows it.
			writer.Write("\n");

			if(scrgbClr != null)
			{
				scrgbClr.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSrgbColor(System.IO.TextWriter writer, WriteContext context)
		{
			if(itemChoice != FontReference.ChoiceType.SRgb)
			{
				return;
			}

			writer.Write("\n");

			if(srgbClr != null)
			{
				srgbClr.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteHslColor(System.IO.TextWriter writer, WriteContext context)
		{
			if(itemChoice != FontReference.ChoiceType.Hsl)
			{
				return;
			}

			writer.Write("\n");

			if(hslClr != null)
			{
				hslClr.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSysColor(System.IO.TextWriter writer, WriteContext context)
		{
			if(itemChoice != FontReference.ChoiceType.Sys)
			{
				return;
			}

			writer.Write("\n");

			if(sysClr != null)
			{
				sysClr.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSchemeColor(System.IO.TextWriter writer, WriteContext context)
		{
			if(itemChoice != FontReference.ChoiceType.Scheme)
			{
				return;
			}

			writer.Write("\n");

			if(schemeClr != null)
			{
				schemeClr.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WritePresetColor(System.IO.TextWriter writer, WriteContext context)
		{
			if(itemChoice != FontReference.ChoiceType.Preset)
			{
				return;
			}

			writer.Write("\n");

			if(prstClr != null)
			{
				prstClr.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		/// <summary>
		/// Copies idx and idxSpecified in the initializer, then copies each non-null color field
		/// through that type's own copy method. Null fields stay null.
		/// </summary>
		public FontReference CreateCopy()
		{
			FontReference b = new FontReference
			{
				idx = idx,
				idxSpecified = idxSpecified
			};

			b.scrgbClr = scrgbClr == null ? null : scrgbClr.CloneDeep();
			b.srgbClr = srgbClr == null ? null : srgbClr.Clone();
			b.hslClr = hslClr == null ? null : hslClr.CloneTransform();
			b.sysClr = sysClr == null ? null : sysClr.DeepCopy();
			b.schemeClr = schemeClr == null ? null : schemeClr.DeepCopy();
			b.prstClr = prstClr == null ? null : prstClr.DeepCopy();
			b.itemChoice = itemChoice;

			return b;
		}

		IFontReference IFontReference.Clone()
		{
			return CreateCopy();
		}

		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}
	}
}
