/*
 * Maps a PresentationML element that carries one floating-point "val" attribute to an object, and
 * writes it back out. The reader constructor parses the attribute with the invariant culture and
 * then walks the rest of the element, so the base class can claim or skip child elements.
 * WriteElement passes the presentationml namespace to the base-class writer, WriteAttributes emits
 * val, and CopyFloat backs CloneElement.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal partial class FloatValue : ElementBase
	{
		public FloatValue() {}
		
		
		public FloatValue(XmlReader reader) : base(reader)
		{
			string val = reader.GetAttribute("val", "");
			// An absent or empty val leaves Value and HasValue as they were, so the element reads
			// as unset instead of failing the conversion.
			if (val != null && val.Length > 0)
			{
				// The invariant culture makes "2.5" parse as 2.5 whatever the machine's locale is,
				// and text that is not a number throws FormatException out of this constructor.
				this.Value = Convert.ToDouble(val, CultureInfo.InvariantCulture);
				this.HasValue = true;
			}
			System.Xml.XmlReader current = reader;
			bool skipped = false;
			while (!current.EOF)
			{
				// Skip has already advanced the reader, so after a skipped child the Read is left
				// out; otherwise the node following that child would be stepped over.
				if (!skipped)
				{
					current.Read();
				}
				skipped = false;
				if (current.NodeType == System.Xml.XmlNodeType.Element)
				{
					skipped = this.ProcessElement(current);
					if (skipped)
					{
						current.Skip();
					}
				}
			}
		}
		
		
		protected override void ResetState() {}
		
		
		protected override void InitializeState() {}
		
		
		protected override void ClearState() {}
		
		
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		
		
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}
		
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// val is emitted whether or not HasValue is set.
			writer.Write(" val=\"");
			ElementBase.WriteValue(writer, (object)this.Value);
			writer.Write("\"");
		}
		
		
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {}
		
		
		public FloatValue CopyFloat()
		{
			// Only Value and HasValue are copied into a fresh instance built without a reader.
			FloatValue a = new FloatValue();
			a.Value = this.Value;
			a.HasValue = this.HasValue;
			return a;
		}
		
		
		public override ElementBase CloneElement()
		{
			return this.CopyFloat();
		}
	}
}
