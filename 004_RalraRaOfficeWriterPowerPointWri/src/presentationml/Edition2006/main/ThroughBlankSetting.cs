/*
 * Represents an element with one optional boolean attribute, thruBlk, and no kept children. The
 * attribute text is parsed into throughBlank through BooleanConverter, and hasThroughBlank records
 * that it was present and non-empty. ResetState puts the value back to the parsed "false" default.
 * WriteAttributes uses both fields to decide whether to emit the attribute.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	using System;
	using System.Xml;
	using System.IO;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;

	internal partial class ThroughBlankSetting : ElementBase
	{
		public ThroughBlankSetting()
		{
		}
		public ThroughBlankSetting(XmlReader reader) : base(reader)
		{
			XmlReader sub;
			bool done;
			String s;
			s = reader.GetAttribute("thruBlk", "");
			if (s != null && s.Length > 0)
			{
				this.throughBlank = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(s);
				this.hasThroughBlank = true;
			}
			sub = reader;
			done = false;
			while (!sub.EOF)
			{
				if (!done)
				{
					sub.Read();
				}
				done = false;
				if (sub.NodeType == XmlNodeType.Element)
				{
					done = this.ProcessElement(sub);
					if (done)
					{
						sub.Skip();
					}
				}
			}
		}
		protected override void ResetState()
		{
			this.throughBlank = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
		}
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		public override void WriteElement(TextWriter sw, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(TextWriter sw, string name, WriteContext context)
		{
			this.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter sw)
		{
			// The attribute is written when the value differs from the false default or when it
			// was read from input. For example, an object holding the default with hasThroughBlank
			// false writes nothing. One that read thruBlk as false still writes it, because
			// hasThroughBlank is true.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.throughBlank, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || this.hasThroughBlank)
			{
				sw.Write(" thruBlk=\"");
				ElementBase.WriteValue(sw, this.throughBlank);
				sw.Write("\"");
			}
		}
		public override void WriteChildren(TextWriter sw, WriteContext context)
		{
		}
		public ThroughBlankSetting CloneSettings()
		{
			ThroughBlankSetting copy;
			copy = new ThroughBlankSetting();
			// Copying both the value and the flag makes the copy reach the same decision about
			// writing thruBlk.
			copy.throughBlank = this.throughBlank;
			copy.hasThroughBlank = this.hasThroughBlank;
			return copy;
		}
		public override ElementBase CloneElement()
		{
			return this.CloneSettings();
		}
	}
}
