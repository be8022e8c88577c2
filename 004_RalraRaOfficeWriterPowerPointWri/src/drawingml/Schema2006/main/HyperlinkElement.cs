/*
 * Reads a DrawingML hyperlink element from an XmlReader, keeps each attribute with a flag telling
 * whether the source gave it, and writes the element back out or copies it. The reading
 * constructor takes the attributes first, then walks the reader to its end. Along the way it hands
 * each child element to ProcessElement and builds the snd and extLst children from subtree
 * readers. WriteAttributes compares values with the defaults ResetState assigns, and Clone copies
 * attributes, flags and both children.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class HyperlinkElement : ElementBase
	{
		public HyperlinkElement() : base()
		{
		}

		public HyperlinkElement(System.Xml.XmlReader reader) : base(reader)
		{
			// Each attribute is taken only when it is present and non-empty; an empty string
			// leaves both the value and its Specified flag unchanged, so it later counts as
			// absent.
			string value = reader.GetAttribute("invalidUrl", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					invalidUrl = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
					invalidUrlSpecified = true;
				}
			}

			value = reader.GetAttribute("tgtFrame", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					targetFrame = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
					targetFrameSpecified = true;
				}
			}

			value = reader.GetAttribute("tooltip", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.tooltip = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
					tooltipSpecified = true;
				}
			}

			value = reader.GetAttribute("history", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					// On/off attributes are parsed through OnOffConverter instead of being kept as
					// strings, so WriteAttributes can compare them with the parsed defaults.
					history = OnOffConverter.Parse(value);
					this.historySpecified = true;
				}
			}

			value = reader.GetAttribute("highlightClick", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					highlightClick = OnOffConverter.Parse(value);
					this.highlightClickSpecified = true;
				}
			}

			value = reader.GetAttribute("endSnd", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					endSound = OnOffConverter.Parse(value);
					this.endSoundSpecified = true;
				}
			}

			value = reader.GetAttribute("action", "");
			if (value != null)
			{
				if (value.Length > 0)
				{
					action = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
					actionSpecified = true;
				}
			}

			// Unlike the other attributes, id is looked up in the relationships namespace, and
			// WriteAttributes writes it from its Specified flag alone.
			value = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			if (value != null)
			{
				if (value.Length > 0)
				{
					this.relationshipId = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
					relationshipIdSpecified = true;
				}
			}

			var elementReader = reader;
			var skipped = false;

			// The loop consumes the reader until EOF, which is why each child below gets its own
			// ReadSubtree reader moved onto its root by Read: a subtree reader reaches EOF at the
			// end of its element, so reading it to the end stays inside that child.
			while (!elementReader.EOF)
			{
				// After a Skip on the previous pass the reader already sits on the node after the
				// skipped element, so another Read would step over that node unexamined.
				if (!skipped)
				{
					elementReader.Read();
				}

				skipped = false;
				if (elementReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				// A true result means the element is not parsed here and is skipped together with
				// its whole subtree.
				skipped = ProcessElement(elementReader);
				if (skipped)
				{
					elementReader.Skip();
					continue;
				}

				if (elementReader.LocalName == "snd")
				{
					System.Xml.XmlReader soundReader = elementReader.ReadSubtree();
					soundReader.Read();
					this.sound = new EmbeddedReference(soundReader);
				}
				else
				{
					if (elementReader.LocalName == "extLst")
					{
						System.Xml.XmlReader extensionReader = elementReader.ReadSubtree();
						extensionReader.Read();
						this.extensionList = new ExtensionList2(extensionReader);
					}
				}
			}
		}

		protected override void ResetState()
		{
			// These are the defaults WriteAttributes compares against: empty text attributes,
			// history on, highlightClick and endSnd off.
			this.invalidUrl = Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture);
			this.action = Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture);
			this.targetFrame = Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture);
			this.tooltip = Convert.ToString("", System.Globalization.CultureInfo.InvariantCulture);
			this.history = OnOffConverter.Parse("true");
			this.highlightClick = OnOffConverter.Parse("false");
			this.endSound = OnOffConverter.Parse("false");
			this.relationshipIdSpecified = false;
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
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// A text attribute is written when it is non-empty or its flag is set, so a set flag
			// forces output even for an empty value.
			if (invalidUrl != "" || invalidUrlSpecified)
			{
				writer.Write(" invalidUrl=\"");
				ElementBase.WriteValue(writer, invalidUrl);
				writer.Write("\"");
			}

			if (action != "" || actionSpecified)
			{
				writer.Write(" action=\"");
				ElementBase.WriteValue(writer, action);
				writer.Write("\"");
			}

			if (targetFrame != "" || targetFrameSpecified)
			{
				writer.Write(" tgtFrame=\"");
				ElementBase.WriteValue(writer, targetFrame);
				writer.Write("\"");
			}

			if (tooltip != "" || tooltipSpecified)
			{
				writer.Write(" tooltip=\"");
				ElementBase.WriteValue(writer, tooltip);
				writer.Write("\"");
			}

			// Example: history parsed from "false" differs from the parsed "true", so NotEqual
			// yields true and history is written; an unspecified history still at the default is
			// left out.
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(history, OnOffConverter.Parse("true"))) || historySpecified)
			{
				writer.Write(" history=\"");
				ElementBase.WriteValue(writer, history);
				writer.Write("\"");
			}

			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(highlightClick, OnOffConverter.Parse("false"))) || highlightClickSpecified)
			{
				writer.Write(" highlightClick=\"");
				ElementBase.WriteValue(writer, highlightClick);
				writer.Write("\"");
			}

			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(endSound, OnOffConverter.Parse("false"))) || endSoundSpecified)
			{
				writer.Write(" endSnd=\"");
				ElementBase.WriteValue(writer, endSound);
				writer.Write("\"");
			}

			if (relationshipIdSpecified)
			{
				writer.Write(" r:id=\"");
				ElementBase.WriteValue(writer, relationshipId);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			// snd is always written before extLst, and each call writes a newline first even when
			// its child is null.
			this.WriteSoundChild(writer, context);
			this.WriteExtensionChild(writer, context);
		}

		public void WriteSoundChild(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (sound != null)
			{
				sound.Write(writer, "snd", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteExtensionChild(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.extensionList != null)
			{
				this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public HyperlinkElement Clone()
		{
			var copy = new HyperlinkElement();
			copy.invalidUrl = this.invalidUrl;
			copy.invalidUrlSpecified = this.invalidUrlSpecified;
			copy.action = this.action;
			copy.actionSpecified = this.actionSpecified;
			copy.targetFrame = this.targetFrame;
			copy.targetFrameSpecified = this.targetFrameSpecified;
			copy.tooltip = this.tooltip;
			copy.tooltipSpecified = this.tooltipSpecified;
			copy.history = this.history;
			copy.historySpecified = this.historySpecified;
			copy.highlightClick = this.highlightClick;
			copy.highlightClickSpecified = this.highlightClickSpecified;
			copy.endSound = this.endSound;
			copy.endSoundSpecified = this.endSoundSpecified;

			// relationshipId is copied only together with its flag.
			if (this.relationshipIdSpecified)
			{
				copy.relationshipIdSpecified = true;
				copy.relationshipId = this.relationshipId;
			}

			// Children are copied through their own CreateCopy and Clone methods; a null child
			// stays null.
			copy.sound = sound == null ? null : sound.CreateCopy();
			copy.extensionList = extensionList == null ? null : extensionList.Clone();
			return copy;
		}

		public override ElementBase CloneElement()
		{
			// Lets callers holding an ElementBase get a copy with all HyperlinkElement state
			// through the typed Clone.
			return Clone();
		}
	}
}
