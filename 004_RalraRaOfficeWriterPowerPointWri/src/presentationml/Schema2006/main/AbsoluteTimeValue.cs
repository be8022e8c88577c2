/*
 * Holds one string attribute, val, read from an XML element and written back under the
 * PresentationML main namespace. The reading constructor stores the attribute and then reads the
 * rest of the reader to EOF. Writing emits val and no children, and CloneTyped copies the value
 * and its flag into a new instance.
 */
#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Xml;

	internal partial class AbsoluteTimeValue : ElementBase
	{
		private const string PresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";

		public AbsoluteTimeValue()
		{
		}

		public AbsoluteTimeValue(XmlReader reader) : base(reader)
		{
			// An absent or empty val leaves value untouched and valueSpecified false, so val=""
			// reads the same as no attribute.
			string attribute = reader.GetAttribute("val", "");
			if (attribute != null && attribute.Length > 0)
			{
				value = Convert.ToString(attribute, CultureInfo.InvariantCulture);
				valueSpecified = true;
			}

			XmlReader current = reader;
			bool handled = false;
			while (!current.EOF)
			{
				// When ProcessElement has claimed a node, Skip has already moved the reader past
				// it, so Read runs only on passes where nothing was handled; reading again there
				// would pass over the next node unseen.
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
			// val is written on every call, whether or not valueSpecified is set.
			writer.Write(" val=\"");
			ElementBase.WriteValue(writer, value);
			writer.Write("\"");
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}

		public AbsoluteTimeValue CloneTyped()
		{
			AbsoluteTimeValue copy = new AbsoluteTimeValue();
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
