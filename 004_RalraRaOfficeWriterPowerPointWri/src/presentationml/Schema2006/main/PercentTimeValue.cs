/*
 * Carries a single val attribute as an unparsed string, read from XML and written back under the
 * PresentationML main namespace. The constructor takes the attribute first, then reads the
 * remaining nodes to EOF and offers each element to ProcessElement. WriteAttributes emits val,
 * WriteChildren emits nothing, and CloneTyped copies value and its flag.
 */
#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Xml;

	internal partial class PercentTimeValue : ElementBase
	{
		private const string PresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";

		public PercentTimeValue()
		{
		}

		public PercentTimeValue(XmlReader reader) : base(reader)
		{
			// Empty text counts as missing, and valueSpecified stays false.
			string attribute = reader.GetAttribute("val", "");
			if (attribute != null && attribute.Length > 0)
			{
				value = Convert.ToString(attribute, CultureInfo.InvariantCulture);
				valueSpecified = true;
			}

			XmlReader current = reader;
			bool handled = false;
			// The loop runs to EOF, so the reader passed in must end where this element ends, as
			// the ReadSubtree reader built in TimeValueSpec does.
			while (!current.EOF)
			{
				if (!handled)
				{
					current.Read();
				}
				handled = false;
				if (current.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				handled = ProcessElement(current);
				if (handled)
				{
					current.Skip();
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
			// Unlike the optional attributes in TimeCondition, val has no valueSpecified guard
			// here and is always output.
			writer.Write(" val=\"");
			ElementBase.WriteValue(writer, value);
			writer.Write("\"");
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}

		public PercentTimeValue CloneTyped()
		{
			PercentTimeValue copy = new PercentTimeValue();
			copy.value = value;
			copy.valueSpecified = valueSpecified;
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return CloneTyped();
		}
	}
}

#pragma warning restore 1591
