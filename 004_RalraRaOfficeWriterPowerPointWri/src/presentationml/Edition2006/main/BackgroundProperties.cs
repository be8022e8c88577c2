/*
 * Holds a slide background's fill and effect settings read from XML and writes them back out. The
 * reader constructor reads the shadeToTitle attribute, then walks the child elements. It hands
 * each recognised one to its own parser through a subtree reader and records which fill branch and
 * which effect branch it saw last. On output, WriteChildren writes only the branches named by
 * fillChoice and effectChoice, then the extension list. DeepCopy rebuilds each parsed child
 * through that child's own copy method and carries the choice markers over, so a copy writes the
 * same branches.
 */
using System.Xml;
using C = System.Configuration;
using System.IO;
using D = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class BackgroundProperties : ElementBase, IPresentationColorChoice, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
		public BackgroundProperties() {
		}
		/// <summary>
		/// A missing or empty shadeToTitle leaves the flag unset. Any other value is parsed, and
		/// hasShadeToTitle records that the attribute was present, which lets WriteAttributes write
		/// it back even when it is false.
		/// </summary>
		public BackgroundProperties(System.Xml.XmlReader reader) : base(reader) {
			string value = reader.GetAttribute("shadeToTitle", "");
			if (value != null && value.Length > 0) {
				shadeToTitleValue = BooleanConverter.Parse(value);
				hasShadeToTitle = true;
			}
			// skipped is true right after reader.Skip(), which already leaves the reader on the
			// following node. Calling Read again would pass over that node, so the next pass reads
			// only when nothing was skipped.
			bool skipped = false;
			while (!reader.EOF) {
				if (!skipped) {
					reader.Read();
				}
				skipped = false;
				// Text, whitespace and end tags are passed over. Elements not matched below are
				// not skipped either, so the loop steps into their content.
				if (reader.NodeType != System.Xml.XmlNodeType.Element) {
					continue;
				}
				// ElementBase gets the first look at every element; a true result makes the whole
				// element be skipped.
				skipped = ((ElementBase)this).ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}
				if (reader.LocalName == "noFill") {
					// A subtree reader limits the child parser to this one element. Its first Read
					// puts it on the element itself, since a new subtree reader starts before any
					// node.
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					noFillProperties = new D.IgnoredElement(subtree);
					// All fill elements share one marker: if several appear, the last one sets
					// fillChoice, and earlier parsed fills stay in their fields but are never
					// written.
					fillChoice = BackgroundProperties.FillKind.NoFill;
				} else if (reader.LocalName == "solidFill") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					solidFillProperties = new D.ColorChoice(subtree);
					fillChoice = BackgroundProperties.FillKind.SolidFill;
				} else if (reader.LocalName == "gradFill") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					gradientFillProperties = new D.GradientFill(subtree);
					fillChoice = BackgroundProperties.FillKind.GradientFill;
				} else if (reader.LocalName == "blipFill") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					blipFillProperties = new D.BlipFill2(subtree);
					fillChoice = BackgroundProperties.FillKind.BlipFill;
				} else if (reader.LocalName == "pattFill") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					patternFillProperties = new D.PatternFill(subtree);
					fillChoice = BackgroundProperties.FillKind.PatternFill;
				} else if (reader.LocalName == "grpFill") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					groupFillProperties = new D.NoFill(subtree);
					fillChoice = BackgroundProperties.FillKind.GroupFill;
				} else if (reader.LocalName == "effectLst") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					effectListProperties = new D.EffectList(subtree);
					// The two effect forms share effectChoice the same way the fills share
					// fillChoice.
					effectChoice = BackgroundProperties.EffectKind.EffectList;
				} else if (reader.LocalName == "effectDag") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					effectDagProperties = new D.Blip2(subtree);
					effectChoice = BackgroundProperties.EffectKind.EffectDag;
				} else if (reader.LocalName == "extLst") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					// The extension list sets no choice marker and is written whenever it is
					// present.
					extensionListProperties = new ExtensionList(subtree);
				}
			}
		}
		protected override void ResetState() {
			shadeToTitleValue = BooleanConverter.Parse("false");
		}
		protected override void InitializeState() {
		}
		protected override void ClearState() {
		}
		public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool writeNamespace) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, writeNamespace);
		}
		/// <summary>
		/// Interface members forward through a cast to ElementBase, which still dispatches to the
		/// overrides in this class.
		/// </summary>
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool writeNamespace) {
			((ElementBase)this).WriteElement(writer, elementName, context, writeNamespace);
		}
		public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
			((ElementBase)this).WriteElement(writer, elementName, context);
		}
		public override void WriteAttributes(System.IO.TextWriter writer) {
			// The attribute is written when its value is not false or when it was present in the
			// source. So shadeToTitle="0" read from a file survives a round trip, while an unset
			// default is left out.
			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(shadeToTitleValue, BooleanConverter.Parse("false"))) || hasShadeToTitle) {
				writer.Write(" shadeToTitle=\"");
				ElementBase.WriteValue(writer, (object)shadeToTitleValue);
				writer.Write("\"");
			}
		}
		void IElementWriter.WriteAttributes(System.IO.TextWriter writer) {
			((ElementBase)this).WriteAttributes(writer);
		}
		/// <summary>
		/// Output order is one fill, one effect, then extLst; the writers for branches that were
		/// not chosen return without writing anything.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
			this.WriteNoFill(writer, context);
			this.WriteSolidFill(writer, context);
			this.WriteGradientFill(writer, context);
			this.WriteBlipFill(writer, context);
			this.WritePatternFill(writer, context);
			this.WriteGroupFill(writer, context);
			this.ElementList(writer, context);
			this.IElementWriter4(writer, context);
			this.WriteExtensionList(writer, context);
		}
		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context) {
			((ElementBase)this).WriteChildren(writer, context);
		}
		public void WriteNoFill(System.IO.TextWriter writer, WriteContext context) {
			if (fillChoice != BackgroundProperties.FillKind.NoFill) {
				return;
			}
			// The line break is written before the null check, so a chosen fill with no parsed
			// properties still leaves a line break and no element.
			writer.Write("\n");
			if (noFillProperties == null) {
				return;
			}
			// Fill and effect children are written in the DrawingML namespace, while extLst uses
			// the PresentationML one.
			noFillProperties.Write(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void WriteSolidFill(System.IO.TextWriter writer, WriteContext context) {
			if (fillChoice != BackgroundProperties.FillKind.SolidFill) {
				return;
			}
			writer.Write("\n");
			if (solidFillProperties == null) {
				return;
			}
			solidFillProperties.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void WriteGradientFill(System.IO.TextWriter writer, WriteContext context) {
			if (fillChoice != BackgroundProperties.FillKind.GradientFill) {
				return;
			}
			writer.Write("\n");
			if (gradientFillProperties == null) {
				return;
			}
			gradientFillProperties.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void WriteBlipFill(System.IO.TextWriter writer, WriteContext context) {
			if (fillChoice != BackgroundProperties.FillKind.BlipFill) {
				return;
			}
			writer.Write("\n");
			if (blipFillProperties == null) {
				return;
			}
			blipFillProperties.Write(writer, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void WritePatternFill(System.IO.TextWriter writer, WriteContext context) {
			if (fillChoice != BackgroundProperties.FillKind.PatternFill) {
				return;
			}
			writer.Write("\n");
			if (patternFillProperties == null) {
				return;
			}
			patternFillProperties.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void WriteGroupFill(System.IO.TextWriter writer, WriteContext context) {
			if (fillChoice != BackgroundProperties.FillKind.GroupFill) {
				return;
			}
			writer.Write("\n");
			if (groupFillProperties == null) {
				return;
			}
			groupFillProperties.Write(writer, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void ElementList(System.IO.TextWriter writer, WriteContext context) {
			if (effectChoice != BackgroundProperties.EffectKind.EffectList) {
				return;
			}
			writer.Write("\n");
			if (effectListProperties == null) {
				return;
			}
			effectListProperties.Write(writer, "effectLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void IElementWriter4(System.IO.TextWriter writer, WriteContext context) {
			if (effectChoice != BackgroundProperties.EffectKind.EffectDag) {
				return;
			}
			writer.Write("\n");
			if (effectDagProperties == null) {
				return;
			}
			effectDagProperties.Write(writer, "effectDag", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context) {
			// Unlike the branch writers this has no choice test, so a line break is written on
			// every call, with or without an extension list.
			writer.Write("\n");
			if (extensionListProperties == null) {
				return;
			}
			extensionListProperties.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		/// <summary>
		/// Each non-null child is copied through its own type's copy method, and null children stay
		/// null. The choice markers are copied too, so the copy writes the same fill and effect
		/// branches as the source.
		/// </summary>
		public BackgroundProperties DeepCopy() {
			BackgroundProperties copy = new BackgroundProperties();
			copy.shadeToTitleValue = shadeToTitleValue;
			copy.hasShadeToTitle = hasShadeToTitle;
			copy.noFillProperties = noFillProperties == null ? null : noFillProperties.Copy();
			copy.solidFillProperties = solidFillProperties == null ? null : solidFillProperties.DeepCopy();
			copy.gradientFillProperties = gradientFillProperties == null ? null : gradientFillProperties.DeepCopy();
			copy.blipFillProperties = blipFillProperties == null ? null : blipFillProperties.Clone();
			copy.patternFillProperties = patternFillProperties == null ? null : patternFillProperties.Clone();
			copy.groupFillProperties = groupFillProperties == null ? null : groupFillProperties.Create();
			copy.effectListProperties = effectListProperties == null ? null : effectListProperties.CopyEffects();
			copy.effectDagProperties = effectDagProperties == null ? null : effectDagProperties.CloneBlip();
			copy.extensionListProperties = extensionListProperties == null ? null : extensionListProperties.DeepCopy();
			copy.fillChoice = fillChoice;
			copy.effectChoice = effectChoice;
			return copy;
		}
		/// <summary>
		/// Both the interface Clone and CloneElement return a DeepCopy.
		/// </summary>
		IPresentationColorChoice IPresentationColorChoice.Clone() {
			return DeepCopy();
		}
		public override ElementBase CloneElement() {
			return DeepCopy();
		}
	}
}
