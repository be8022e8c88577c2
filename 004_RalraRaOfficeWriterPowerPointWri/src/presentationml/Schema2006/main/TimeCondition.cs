/*
 * Models a timing condition with two optional attributes, evt and delay, and at most one written
 * child taken from tgtEl, tn and rtn. The reading constructor parses the attributes and then scans
 * elements. ProcessElement gets the first claim on each element, and each recognised child is
 * otherwise parsed from its own subtree reader, with childKind recording the kind read last. On
 * output only the child matching childKind is written, and CloneTyped copies all three child
 * fields along with childKind.
 */
#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Xml;

	internal partial class TimeCondition : ElementBase
	{
		private const string PresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";

		public TimeCondition()
		{
		}

		public TimeCondition(XmlReader reader) : base(reader)
		{
			// evt goes through BlackWhiteModeParser.Parse while delay is kept as its raw string;
			// each flag is set only for non-empty text.
			string attribute = reader.GetAttribute("evt", "");
			if (attribute != null && attribute.Length > 0)
			{
				triggerEvent = BlackWhiteModeParser.Parse(attribute);
				triggerEventSpecified = true;
			}
			attribute = reader.GetAttribute("delay", "");
			if (attribute != null && attribute.Length > 0)
			{
				delay = Convert.ToString(attribute, CultureInfo.InvariantCulture);
				delaySpecified = true;
			}

			XmlReader current = reader;
			bool handled = false;
			while (!current.EOF)
			{
				// Read is skipped after a handled node because Skip already advanced the reader;
				// after a tgtEl, tn or rtn branch, handled stays false, so the next pass reads on
				// from where the child's subtree reading left the reader.
				if (!handled)
				{
					current.Read();
				}
				handled = false;
				if (current.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// Elements that are neither handled nor named below are not skipped, so the next
				// Read steps into their content.
				handled = ProcessElement(current);
				if (handled)
				{
					current.Skip();
				}
				else if (current.LocalName == "tgtEl")
				{
					// subtree.Read moves the new reader onto the tgtEl start tag so the child
					// constructor can read its attributes.
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					targetElement = new TargetElement(subtree);
					// Each branch overwrites childKind, so with tgtEl followed by rtn the kind
					// ends as Return: both fields are filled but only rtn is written.
					childKind = ConditionChildKind.Target;
				}
				else if (current.LocalName == "tn")
				{
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					timeNode = new IterateCount(subtree);
					childKind = ConditionChildKind.TimeNode;
				}
				else if (current.LocalName == "rtn")
				{
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					returnElement = new TimeNodeRestart(subtree);
					childKind = ConditionChildKind.Return;
				}
			}
		}

		protected override void ResetState()
		{
			// Clears only the two attribute flags; the child fields and childKind keep their
			// values.
			triggerEventSpecified = false;
			delaySpecified = false;
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool asRoot)
		{
			WriteElementCore(writer, name, PresentationNamespace, context, asRoot);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, PresentationNamespace, context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// Each attribute is written only when its flag is set, so a value that was never read,
			// or was assigned without setting its flag, is omitted.
			if (triggerEventSpecified)
			{
				writer.Write(" evt=\"");
				ElementBase.WriteValue(writer, triggerEvent);
				writer.Write("\"");
			}
			if (delaySpecified)
			{
				writer.Write(" delay=\"");
				ElementBase.WriteValue(writer, delay);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			// All three writers are called, but each returns at once unless childKind names its
			// child, so at most one child is output.
			WriteTargetElement(writer, context);
			WriteTimeNodeElement(writer, context);
			WriteReturnElement(writer, context);
		}

		public void WriteTargetElement(TextWriter writer, WriteContext context)
		{
			if (childKind != ConditionChildKind.Target)
			{
				return;
			}
			// The newline is written as soon as the kind matches, even when targetElement is null,
			// which leaves a bare line break with no element.
			writer.Write("\n");
			if (targetElement != null)
			{
				targetElement.Write(writer, "tgtEl", PresentationNamespace, context);
			}
		}

		public void WriteTimeNodeElement(TextWriter writer, WriteContext context)
		{
			if (childKind != ConditionChildKind.TimeNode)
			{
				return;
			}
			writer.Write("\n");
			if (timeNode != null)
			{
				timeNode.Write(writer, "tn", PresentationNamespace, context);
			}
		}

		public void WriteReturnElement(TextWriter writer, WriteContext context)
		{
			if (childKind != ConditionChildKind.Return)
			{
				return;
			}
			writer.Write("\n");
			if (returnElement != null)
			{
				returnElement.Write(writer, "rtn", PresentationNamespace, context);
			}
		}

		public TimeCondition CloneTyped()
		{
			TimeCondition copy = new TimeCondition();
			// Unflagged attributes are not copied, so the copy keeps its own initial values for
			// them.
			if (triggerEventSpecified)
			{
				copy.triggerEventSpecified = true;
				copy.triggerEvent = triggerEvent;
			}
			if (delaySpecified)
			{
				copy.delaySpecified = true;
				copy.delay = delay;
			}
			// Each non-null child is duplicated through DeepCopy and null stays null; all three
			// are copied even though only the one named by childKind is written.
			copy.targetElement = targetElement == null ? null : targetElement.DeepCopy();
			copy.timeNode = timeNode == null ? null : timeNode.DeepCopy();
			copy.returnElement = returnElement == null ? null : returnElement.DeepCopy();
			copy.childKind = childKind;
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return CloneTyped();
		}
	}
}

#pragma warning restore 1591
