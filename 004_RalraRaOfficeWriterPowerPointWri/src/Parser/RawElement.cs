using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// An element kept as read: its attributes and its inner XML are written back unchanged.
	/// Base of the element classes whose content the library does not model.
	/// </summary>
	internal abstract class RawElement : ElementBase
	{
		private string ns = "http://schemas.openxmlformats.org/drawingml/2006/main";
		private List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();
		private string inner = "";

		protected RawElement()
		{
		}

		protected RawElement(XmlReader reader) : base(reader)
		{
			ns = reader.NamespaceURI;
			if (reader.MoveToFirstAttribute())
			{
				do
				{
					if (reader.Prefix == "xmlns" || reader.Name == "xmlns")
						continue;
					attributes.Add(new KeyValuePair<string, string>(reader.Name, reader.Value));
				}
				while (reader.MoveToNextAttribute());
				reader.MoveToElement();
			}
			inner = reader.IsEmptyElement ? "" : reader.ReadInnerXml();
		}

		/// <summary>The value of an attribute as read, or null.</summary>
		internal string GetAttributeValue(string name)
		{
			foreach (KeyValuePair<string, string> attribute in attributes)
				if (attribute.Key == name)
					return attribute.Value;
			return null;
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

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, ns, context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteElementCore(writer, name, ns, context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			foreach (KeyValuePair<string, string> attribute in attributes)
			{
				writer.Write(" " + attribute.Key + "=\"");
				WriteValue(writer, attribute.Value);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			writer.Write(inner);
		}

		public override ElementBase CloneElement()
		{
			RawElement copy = (RawElement)MemberwiseClone();
			copy.attributes = new List<KeyValuePair<string, string>>(attributes);
			return copy;
		}
	}
}
