#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	using System.IO;
	using System.Xml;

	internal partial class TimeValueSpec : ElementBase
	{
		private const string PresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";

		public TimeValueSpec()
		{
		}

		/// <summary>
		/// Attributes are read first while the reader sits on the start tag. Each one sets its
		/// Specified flag only when present and non-empty.
		/// </summary>
		public TimeValueSpec(XmlReader reader) : base(reader)
		{
			string attribute = reader.GetAttribute("type", "");
			if (attribute != null && attribute.Length > 0)
			{
				iterateType = IterateTypeParser.Parse(attribute);
				iterateTypeSpecified = true;
			}
			attribute = reader.GetAttribute("backwards", "");
			if (attribute != null && attribute.Length > 0)
			{
				backwards = OnOffConverter.Parse(attribute);
				backwardsSpecified = true;
			}

			XmlReader current = reader;
			bool handled = false;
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
				else if (current.LocalName == "tmAbs")
				{
					// A subtree reader bounds the child parse to this element. The initial Read
					// moves it onto the child's start tag, so the child constructor sees its
					// attributes.
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					absoluteTime = new AbsoluteTimeValue(subtree);
					valueKind = TimeValueKind.Absolute;
				}
				else if (current.LocalName == "tmPct")
				{
					XmlReader subtree = current.ReadSubtree();
					subtree.Read();
					percentTime = new PercentTimeValue(subtree);
					valueKind = TimeValueKind.Percent;
				}
			}
		}

		protected override void ResetState()
		{
			iterateType = IterateTypeParser.Default();
			backwards = OnOffConverter.Parse("false");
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
			// Writes the attribute when it differs from the default or was present in the source.
			// A default value that was given explicitly therefore survives a round trip.
			if (IterateTypeParser.Differs(iterateType, IterateTypeParser.Default()) || iterateTypeSpecified)
			{
				writer.Write(" type=\"");
				ElementBase.WriteValue(writer, iterateType);
				writer.Write("\"");
			}
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(backwards, OnOffConverter.Parse("false"))) || backwardsSpecified)
			{
				writer.Write(" backwards=\"");
				ElementBase.WriteValue(writer, backwards);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// At most one of these writes anything, because each checks valueKind.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteAbsoluteChild(writer, context);
			WritePercentChild(writer, context);
		}

		public void WriteAbsoluteChild(TextWriter writer, WriteContext context)
		{
			if (valueKind != TimeValueKind.Absolute)
			{
				return;
			}
			// The newline goes out even when the selected child is null, so valueKind alone
			// decides whether it appears.
			writer.Write("\n");
			if (absoluteTime != null)
			{
				absoluteTime.Write(writer, "tmAbs", PresentationNamespace, context);
			}
		}

		public void WritePercentChild(TextWriter writer, WriteContext context)
		{
			if (valueKind != TimeValueKind.Percent)
			{
				return;
			}
			writer.Write("\n");
			if (percentTime != null)
			{
				percentTime.Write(writer, "tmPct", PresentationNamespace, context);
			}
		}

		public TimeValueSpec CloneTyped()
		{
			TimeValueSpec copy = new TimeValueSpec();
			copy.iterateType = iterateType;
			copy.iterateTypeSpecified = iterateTypeSpecified;
			copy.backwards = backwards;
			copy.backwardsSpecified = backwardsSpecified;
			// Children are cloned rather than shared, so editing the copy never changes the source
			// tree.
			copy.absoluteTime = absoluteTime == null ? null : absoluteTime.CloneTyped();
			copy.percentTime = percentTime == null ? null : percentTime.CloneTyped();
			copy.valueKind = valueKind;
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return CloneTyped();
		}
	}
}

#pragma warning restore 1591
