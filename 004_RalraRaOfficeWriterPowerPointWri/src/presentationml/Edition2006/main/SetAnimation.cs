/*
 * Reads and writes a PresentationML set animation element, made of a cBhvr behavior child and a to
 * value child, with no attributes of its own. The reader constructor walks the reader until EOF
 * and hands each cBhvr or to element to its own parser through a subtree reader. A later match of
 * the same name overwrites the earlier one. WriteChildren emits cBhvr before to, whatever order
 * they had in the input, and Copy clones both children.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class SetAnimation : ElementBase
	{

		public SetAnimation()
		{
		}

		public SetAnimation(XmlReader reader)
			: base(reader)
		{
			bool skipped = false;
			while ((reader.EOF == false))
			{
				// This Read() is skipped after a reader.Skip(), which has already moved the reader
				// to the following node.
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;

				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}

				// Elements that ProcessElement claims are skipped whole and never reach the to or
				// cBhvr checks below.
				skipped = ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
					continue;
				}

				// more complicated to because we can't pass the entire reader to the objects
				if (reader.LocalName == "to")
				{
					XmlReader childReader = reader.ReadSubtree();
					childReader.Read();
					targetValue = new ValueChoice(childReader);
					continue;
				}
				if (reader.LocalName == "cBhvr")
				{
					XmlReader childReader = reader.ReadSubtree();
					childReader.Read();
					commonBehavior = new CommonBehavior(childReader);
					continue;
				}
			}
		}

		protected override void ResetState()
		{
		}

		/// <summary>
		/// Only the behavior child gets a default instance here, so WriteToChild can still find
		/// targetValue null.
		/// </summary>
		protected override void InitializeState()
		{
			commonBehavior = new CommonBehavior();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, String name, WriteContext context)
		{
			WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// The order of these two calls fixes the output order: cBhvr first, then to.
			this.WriteBehaviorChild(writer, context);
			this.WriteToChild(writer, context);
		}

		public void WriteBehaviorChild(TextWriter writer, WriteContext meta)
		{
			writer.Write("\n");
			if (commonBehavior != null)
			{
				commonBehavior.Write(writer, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", meta);
			}

		}

		public void WriteToChild(TextWriter writer, WriteContext meta)
		{
			// The newline is written even when targetValue is null and no to element follows it.
			writer.Write("\n");
			if (targetValue != null)
			{
				targetValue.Write(writer, "to", "http://schemas.openxmlformats.org/presentationml/2006/main", meta);
			}

		}

		public SetAnimation Copy()
		{
			SetAnimation copy = new SetAnimation();

			// Each child is cloned through its own method, and a null child stays null in the
			// copy.
			copy.commonBehavior = commonBehavior == null ? null : commonBehavior.CloneSelf();
			copy.targetValue = targetValue == null ? null : targetValue.CopyValue();

			return copy;
		}

		public override ElementBase CloneElement()
		{
			return Copy();
		}
	}

}
