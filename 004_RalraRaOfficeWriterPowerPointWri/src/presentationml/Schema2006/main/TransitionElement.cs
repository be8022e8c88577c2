/*
 * Reads an animation element carrying transition, filter and prLst attributes plus cBhvr and
 * progress children, writes it back as text, and copies it. Each attribute is stored together with
 * a Specified flag that is set only when the attribute was present and non-empty. The writer emits
 * only the flagged attributes, and the copy carries only those across. The child loop works the
 * same way as in the motion element: a skipped subtree suppresses the next Read, and each
 * recognised child is parsed from its own subtree reader.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using ProgressNode = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class TransitionElement : ElementBase
	{
		
		public  TransitionElement()
		{
		}
		public TransitionElement(XmlReader reader) : base(reader)
		{
			string value = reader.GetAttribute("transition", "");
			if (value != null && value.Length > 0)
			{
				this.transition = TransitionParser.Parse(value);
				this.transitionSpecified = true;
			}
			value = reader.GetAttribute("filter", "");
			if (value != null && value.Length > 0)
			{
				this.filter = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				this.filterSpecified = true;
			}
			value = reader.GetAttribute("prLst", "");
			if (value != null && value.Length > 0)
			{
				this.prLst = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				this.prLstSpecified = true;
			}
			// After reader.Skip() the reader already sits on the next node, so the flag stops the
			// following pass from calling Read and jumping over that node.
			bool skip = false;
			while (!reader.EOF)
			{
				if (!skip)
				{
					reader.Read();
				}
				skip = false;
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// When ProcessElement returns true, the whole element is skipped rather than
				// matched by name.
				skip = this.ProcessElement(reader);
				if (skip)
				{
					reader.Skip();
				}
				else if (reader.LocalName == "cBhvr")
				{
					// Disposing the subtree reader leaves the main reader on this child's end tag,
					// so the loop goes on to the next sibling. A repeated child replaces the one
					// read earlier.
					using (XmlReader subReader = reader.ReadSubtree()) {
						subReader.Read();
						this.cBhvr = new AnimationBehavior(subReader);
					}
				}
				else if (reader.LocalName == "progress")
				{
					using (XmlReader subReader = reader.ReadSubtree()) {
						subReader.Read();
						this.progress = new ProgressNode(subReader);
					}
				}
			}
		}
		
		protected override void ResetState()
		{
			transitionSpecified = false;
			filterSpecified = false;
			prLstSpecified = false;
		}
		
		protected override void InitializeState()
		{
			cBhvr = new AnimationBehavior();
		}
		
		protected override void ClearState()
		{
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		/// <summary>
		/// Attributes whose Specified flag is false are not written, even if their field holds a
		/// value.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			if (this.transitionSpecified)
			{
				writer.Write(" transition=\"");
				ElementBase.WriteValue(writer, this.transition);
				writer.Write("\"");
			}
			if (this.filterSpecified)
			{
				writer.Write(" filter=\"");
				ElementBase.WriteValue(writer, this.filter);
				writer.Write("\"");
			}
			if (this.prLstSpecified)
			{
				writer.Write(" prLst=\"");
				ElementBase.WriteValue(writer, this.prLst);
				writer.Write("\"");
			}
		}
		
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteBehaviorChild(writer, context);
			this.WriteProgressChild(writer, context);
		}
		
		/// <summary>
		/// The newline is written before the null check, so output always contains one line break
		/// per child slot.
		/// </summary>
		public void WriteBehaviorChild(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.cBhvr != null)
			{
				this.cBhvr.Write(writer, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		public void WriteProgressChild(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.progress != null)
			{
				this.progress.Write(writer, "progress", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}
		
		/// <summary>
		/// Only flagged attributes are copied across; the children are copied through their own
		/// copy methods, and a null child stays null.
		/// </summary>
		public TransitionElement CloneTransition()
		{
			TransitionElement it = new TransitionElement();
			if (this.transitionSpecified)
			{
				it.transitionSpecified = true;
				it.transition = this.transition;
			}
			if (this.filterSpecified)
			{
				it.filterSpecified = true;
				it.filter = this.filter;
			}
			if (this.prLstSpecified)
			{
				it.prLstSpecified = true;
				it.prLst = this.prLst;
			}
			it.cBhvr = ((this.cBhvr == null) ? null : this.cBhvr.CloneBehavior());
			it.progress = ((this.progress == null) ? null : this.progress.CopyValue());
			return it;
		}
		
		public override ElementBase CloneElement()
		{
			return this.CloneTransition();
		}
	}
}
