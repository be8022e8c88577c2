using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// The namespace prefixes used while writing: prefix to namespace URI, declared on the root
	/// element, and the reverse lookup the elements qualify their names with.
	/// </summary>
	internal class WriteContext
	{
		private readonly Dictionary<string, string> namespaces = new Dictionary<string, string>();
		private readonly Dictionary<string, string> prefixes = new Dictionary<string, string>();

		/// <summary>A context with the prefixes the presentation parts use.</summary>
		public WriteContext()
		{
			AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
			AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			AddNamespace("p", "http://schemas.openxmlformats.org/presentationml/2006/main");
		}

		public WriteContext(IDictionary<string, string> prefixToNamespace)
		{
			foreach (KeyValuePair<string, string> entry in prefixToNamespace)
				AddNamespace(entry.Key, entry.Value);
		}

		public void AddNamespace(string prefix, string ns)
		{
			namespaces[prefix] = ns;
			prefixes[ns] = prefix;
		}

		/// <summary>Prefix to namespace URI, in declaration order.</summary>
		public IDictionary<string, string> GetNamespaces()
		{
			return namespaces;
		}

		/// <summary>The prefix of a namespace, or null when the context does not declare it.</summary>
		public string GetPrefix(string ns)
		{
			if (string.IsNullOrEmpty(ns))
				return "";
			string prefix;
			return prefixes.TryGetValue(ns, out prefix) ? prefix : null;
		}

		/// <summary>
		/// The qualified name of an element or attribute. A namespace the context does not declare
		/// gets the suggested prefix (or a new one) and its declaration, to be written on the
		/// element itself.
		/// </summary>
		internal string Qualify(string name, string ns, string suggestedPrefix, out string declaration)
		{
			declaration = null;
			string prefix = GetPrefix(ns);
			if (prefix == null)
			{
				prefix = string.IsNullOrEmpty(suggestedPrefix) || namespaces.ContainsKey(suggestedPrefix) ? "ns" + namespaces.Count : suggestedPrefix;
				declaration = Declaration(prefix, ns);
			}
			return prefix.Length == 0 ? name : prefix + ":" + name;
		}

		/// <summary>The attribute ' xmlns:prefix="ns"' that declares a prefix on an element.</summary>
		internal static string Declaration(string prefix, string ns)
		{
			return " xmlns:" + prefix + "=\"" + ns.Replace("&", "&amp;").Replace("\"", "&quot;") + "\"";
		}

		internal void WriteDeclarations(TextWriter writer)
		{
			foreach (KeyValuePair<string, string> entry in namespaces)
			{
				writer.Write(entry.Key.Length == 0 ? " xmlns=\"" : " xmlns:" + entry.Key + "=\"");
				ElementBase.WriteValue(writer, entry.Value);
				writer.Write("\"");
			}
		}
	}

	/// <summary>The writers every element offers (implemented by ElementBase).</summary>
	internal interface IElementWriter
	{
		void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces);
		void WriteElement(TextWriter writer, string name, WriteContext context);
		void WriteAttributes(TextWriter writer);
		void WriteChildren(TextWriter writer, WriteContext context);
	}

	/// <summary>Writes an element as a named child; the copy and choice interfaces extend it.</summary>
	internal interface IElement
	{
		void Write(TextWriter writer, string name, string ns, WriteContext context);
	}
}
