using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// Base of every parsed OOXML element: the three state hooks run by the constructors, the
	/// writers each element overrides, the deep copy, and the helpers the elements share.
	/// </summary>
	internal abstract class ElementBase : IElementWriter
	{
		internal const string MarkupCompatibilityNamespace = "http://schemas.openxmlformats.org/markup-compatibility/2006";

		private readonly Dictionary<string, string> choiceNames = new Dictionary<string, string>();
		private int childDepth = -1;
		private int childCount;
		private List<KeyValuePair<int, XmlElement>> alternateContent;

		/// <summary>A new element: attribute defaults, required children, empty collections.</summary>
		protected ElementBase()
		{
			ResetState();
			InitializeState();
			ClearState();
		}

		/// <summary>
		/// An element about to be read: the reader sits on its start tag and is not moved here.
		/// Required children are not added, the derived constructor reads them.
		/// </summary>
		protected ElementBase(XmlReader reader)
		{
			ResetState();
			ClearState();
		}

		/// <summary>Sets the attributes to their defaults.</summary>
		protected abstract void ResetState();

		/// <summary>Adds the required child elements.</summary>
		protected abstract void InitializeState();

		/// <summary>Creates the collections of repeated children.</summary>
		protected abstract void ClearState();

		/// <summary>Writes the element; declareNamespaces puts the context's xmlns declarations on it (root element).</summary>
		public abstract void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces);

		public abstract void WriteElement(TextWriter writer, string name, WriteContext context);

		/// <summary>Writes the attributes, each as ' name="value"'.</summary>
		public abstract void WriteAttributes(TextWriter writer);

		/// <summary>Writes the child elements in schema order.</summary>
		public abstract void WriteChildren(TextWriter writer, WriteContext context);

		/// <summary>Returns a deep copy.</summary>
		public abstract ElementBase CloneElement();

		/// <summary>
		/// True when the child element the reader sits on is not content of this element
		/// (markup-compatibility wrappers); the caller skips it. An mc:AlternateContent child is
		/// kept as read, with its place among the children, and written back there.
		/// </summary>
		public virtual bool ProcessElement(XmlReader reader)
		{
			if (reader.NodeType != XmlNodeType.Element)
				return false;
			if (childDepth < 0)
				childDepth = reader.Depth;
			bool child = reader.Depth == childDepth;
			if (reader.NamespaceURI != MarkupCompatibilityNamespace)
			{
				if (child)
					childCount++;
				return false;
			}
			if (child && reader.LocalName == "AlternateContent")
			{
				// Reading the subtree leaves the reader on the wrapper's end tag, from where the
				// caller's Skip moves on to the next sibling as from the start tag.
				XmlReader subtree = reader.ReadSubtree();
				subtree.Read();
				if (alternateContent == null)
					alternateContent = new List<KeyValuePair<int, XmlElement>>();
				alternateContent.Add(new KeyValuePair<int, XmlElement>(childCount, ReadAnyElement(subtree)));
				subtree.Close();
			}
			return true;
		}

		// Puts the kept mc:AlternateContent children back before the child element they preceded.
		private string InsertAlternateContent(string content, WriteContext context)
		{
			List<int> ends = new List<int>();
			int depth = 0;
			for (int i = content.IndexOf('<'); i >= 0; i = content.IndexOf('<', i + 1))
			{
				int close = content.IndexOf('>', i);
				if (content[i + 1] == '/')
					depth--;
				else if (content[close - 1] != '/')
					depth++;
				if (depth == 0)
					ends.Add(close + 1);
				i = close;
			}
			StringBuilder result = new StringBuilder(content);
			for (int k = alternateContent.Count - 1; k >= 0; k--)
			{
				int index = alternateContent[k].Key;
				int at = index == 0 ? 0 : index <= ends.Count ? ends[index - 1] : content.Length;
				StringWriter block = new StringWriter(CultureInfo.InvariantCulture);
				block.Write("\n");
				RawElement.WriteNode(block, alternateContent[k].Value, context, new Dictionary<string, string>());
				result.Insert(at, block.ToString());
			}
			return result.ToString();
		}

		/// <summary>Reads the element the reader sits on, whole, as XML kept for writing back.</summary>
		public XmlElement ReadAnyElement(XmlReader reader)
		{
			return (XmlElement)new XmlDocument().ReadNode(reader);
		}

		public void WriteElementCore(TextWriter writer, string name, string ns, WriteContext context)
		{
			WriteElementCore(writer, name, ns, context, false);
		}

		/// <summary>Writes start tag, attributes, [namespace declarations], children and end tag.</summary>
		public void WriteElementCore(TextWriter writer, string name, string ns, WriteContext context, bool declareNamespaces)
		{
			if (context == null)
				context = new WriteContext();
			string declaration;
			string qname = context.Qualify(name, ns, null, out declaration);
			writer.Write("<");
			writer.Write(qname);
			WriteAttributes(writer);
			if (declareNamespaces)
				context.WriteDeclarations(writer);
			if (declaration != null)
				writer.Write(declaration);
			StringWriter children = new StringWriter(CultureInfo.InvariantCulture);
			WriteChildren(children, context);
			string content = children.ToString();
			if (alternateContent != null)
				content = InsertAlternateContent(content, context);
			// Only the line breaks the child writers put between children: the element is empty.
			if (content.Trim('\r', '\n').Length == 0)
			{
				writer.Write("/>");
				return;
			}
			writer.Write(">");
			writer.Write(content);
			writer.Write("</");
			writer.Write(qname);
			writer.Write(">");
		}

		/// <summary>Writes this element as a child named name in namespace ns.</summary>
		public virtual void Write(TextWriter writer, string name, string ns, WriteContext context)
		{
			WriteElementCore(writer, name, ns, context, false);
		}

		/// <summary>Writes an attribute or text value, escaped (line breaks and tabs too, so attribute values keep them).</summary>
		public static void WriteValue(TextWriter writer, string value)
		{
			if (value == null)
				return;
			foreach (char c in value)
			{
				switch (c)
				{
					case '&': writer.Write("&amp;"); break;
					case '<': writer.Write("&lt;"); break;
					case '>': writer.Write("&gt;"); break;
					case '"': writer.Write("&quot;"); break;
					case '\r': writer.Write("&#13;"); break;
					case '\n': writer.Write("&#10;"); break;
					case '\t': writer.Write("&#9;"); break;
					default: writer.Write(c); break;
				}
			}
		}

		public static void WriteValue(TextWriter writer, object value)
		{
			WriteValue(writer, FormatValue(value));
		}

		public static void WriteValue(TextWriter writer, bool value)
		{
			writer.Write(value ? "1" : "0");
		}

		public static void WriteValue(TextWriter writer, int value)
		{
			writer.Write(value.ToString(CultureInfo.InvariantCulture));
		}

		public static void WriteValue(TextWriter writer, uint value)
		{
			writer.Write(value.ToString(CultureInfo.InvariantCulture));
		}

		public static void WriteValue(TextWriter writer, long value)
		{
			writer.Write(value.ToString(CultureInfo.InvariantCulture));
		}

		public static void WriteValue(TextWriter writer, double value)
		{
			writer.Write(value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void WriteValue(TextWriter writer, DateTime value)
		{
			writer.Write(XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind));
		}

		/// <summary>The XML form of a value: enum members as their schema token, numbers invariant.</summary>
		internal static string FormatValue(object value)
		{
			if (value == null)
				return null;
			if (value is bool b)
				return b ? "1" : "0";
			if (value is OnOffConverter o)
				return o.Value ? "1" : "0";
			if (value is BooleanConverter bc)
				return bc.Value ? "1" : "0";
			if (value is DateTime d)
				return XmlConvert.ToString(d, XmlDateTimeSerializationMode.RoundtripKind);
			if (value is double db)
				return db.ToString("R", CultureInfo.InvariantCulture);
			if (value is float f)
				return f.ToString("R", CultureInfo.InvariantCulture);
			if (value is Enum)
				return EnumValue.Format((Enum)value);
			if (value is byte[] bytes)
				return Convert.ToBase64String(bytes);
			if (value is IFormattable fm)
				return fm.ToString(null, CultureInfo.InvariantCulture);
			return value.ToString();
		}

		/// <summary>Writes &lt;prefix:name&gt;value&lt;/prefix:name&gt;.</summary>
		public static void WriteSimpleElement<T>(TextWriter writer, WriteContext context, string name, string ns, T value)
		{
			if (context == null)
				context = new WriteContext();
			string declaration;
			string qname = context.Qualify(name, ns, null, out declaration);
			writer.Write("<");
			writer.Write(qname);
			if (declaration != null)
				writer.Write(declaration);
			writer.Write(">");
			WriteValue(writer, FormatValue(value));
			writer.Write("</");
			writer.Write(qname);
			writer.Write(">");
		}

		/// <summary>Registers the element name a choice slot uses for an item type.</summary>
		protected void RegisterChoice(string slot, Type type, string elementName)
		{
			choiceNames[slot + "|" + type.FullName] = elementName;
		}

		/// <summary>The element name registered for an item type (or an item's type) in a choice slot.</summary>
		protected string GetElementName(string slot, object itemOrType)
		{
			Type type = itemOrType as Type ?? itemOrType.GetType();
			string name;
			choiceNames.TryGetValue(slot + "|" + type.FullName, out name);
			return name;
		}
	}
}
