using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// An element kept as read: its attributes and its child nodes are written back unchanged,
	/// qualified with the prefixes of the write context. Base of the element classes whose content
	/// the library does not model.
	/// </summary>
	internal abstract class RawElement : ElementBase
	{
		private string ns = "http://schemas.openxmlformats.org/drawingml/2006/main";
		private XmlElement element;

		protected RawElement()
		{
		}

		protected RawElement(XmlReader reader) : base(reader)
		{
			ns = reader.NamespaceURI;
			element = (XmlElement)new XmlDocument().ReadNode(reader);
		}

		/// <summary>The value of an attribute as read, or null.</summary>
		internal string GetAttributeValue(string name)
		{
			return element == null || !element.HasAttribute(name) ? null : element.GetAttribute(name);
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
			if (element != null)
				WriteNodeAttributes(writer, element, null);
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			if (element == null)
				return;
			foreach (XmlNode child in element.ChildNodes)
				WriteNode(writer, child, context);
		}

		public override ElementBase CloneElement()
		{
			RawElement copy = (RawElement)MemberwiseClone();
			copy.element = element == null ? null : (XmlElement)element.CloneNode(true);
			return copy;
		}

		private static void WriteNodeAttributes(TextWriter writer, XmlElement node, WriteContext context)
		{
			foreach (XmlAttribute attribute in node.Attributes)
			{
				if (attribute.Prefix == "xmlns" || attribute.Name == "xmlns")
					continue;
				writer.Write(" ");
				writer.Write(context == null || attribute.NamespaceURI.Length == 0 ? attribute.Name : context.Qualify(attribute.LocalName, attribute.NamespaceURI));
				writer.Write("=\"");
				WriteValue(writer, attribute.Value);
				writer.Write("\"");
			}
		}

		private static void WriteNode(TextWriter writer, XmlNode node, WriteContext context)
		{
			switch (node.NodeType)
			{
				case XmlNodeType.Element:
					string name = context.Qualify(node.LocalName, node.NamespaceURI);
					writer.Write("<" + name);
					WriteNodeAttributes(writer, (XmlElement)node, context);
					if (!node.HasChildNodes)
					{
						writer.Write("/>");
						return;
					}
					writer.Write(">");
					foreach (XmlNode child in node.ChildNodes)
						WriteNode(writer, child, context);
					writer.Write("</" + name + ">");
					break;
				case XmlNodeType.Text:
				case XmlNodeType.Whitespace:
				case XmlNodeType.SignificantWhitespace:
					WriteValue(writer, node.Value);
					break;
				case XmlNodeType.CDATA:
					WriteValue(writer, node.Value);
					break;
			}
		}
	}

	/// <summary>A child element the library does not model, kept as read.</summary>
	internal sealed class AnyElement : RawElement
	{
		public AnyElement() : base()
		{
		}

		public AnyElement(XmlReader reader) : base(reader)
		{
		}
	}
}
