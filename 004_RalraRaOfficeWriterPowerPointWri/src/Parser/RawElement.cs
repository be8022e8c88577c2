/*
 * Keeps an XML element as read and writes it back to a TextWriter, with prefixes matched to the
 * write context. The reader constructor records the element's namespace and its XmlElement.
 * WriteRaw writes the start tag, the attributes, the needed namespace declarations and then the
 * children through the recursive WriteNode. Qualify picks each prefix: first the context's, then
 * one already declared in this subtree, then the source prefix or a generated one. The local map
 * passed down the recursion carries prefixes declared on an element to its descendants but not to
 * its siblings.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>
	/// An element kept as read: its attributes and its child nodes are written back unchanged,
	/// qualified with the prefixes of the write context; a namespace the context does not declare
	/// (an extension's, say) is declared where it is first used. Base of the element classes whose
	/// content the library does not model.
	/// </summary>
	internal abstract class RawElement : ElementBase
	{
		/// <summary>
		/// This is the default used when nothing was read; the reader constructor replaces it with
		/// the source element's namespace.
		/// </summary>
		private string ns = "http://schemas.openxmlformats.org/drawingml/2006/main";
		/// <summary>
		/// It is null when the object is built by the parameterless constructor, and every write
		/// path and CloneElement check for that case.
		/// </summary>
		private XmlElement element;

		protected RawElement()
		{
		}

		protected RawElement(XmlReader reader) : base(reader)
		{
			ns = reader.NamespaceURI;
			element = ReadAnyElement(reader);
		}

		/// <summary>
		/// The three state hooks are empty: all content lives in element, which none of them touch.
		/// </summary>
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
			WriteRaw(writer, name, ns, context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			WriteRaw(writer, name, ns, context, false);
		}

		/// <summary>
		/// The ns parameter hides the field, so this overload writes in the namespace the caller
		/// names, while both WriteElement overloads use the one read.
		/// </summary>
		public override void Write(TextWriter writer, string name, string ns, WriteContext context)
		{
			WriteRaw(writer, name, ns, context, false);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			if (element != null)
				WriteNodeAttributes(writer, element, new WriteContext(), new Dictionary<string, string>(), new StringBuilder());
		}

		/// <summary>
		/// Each top-level child starts with an empty local map, so a namespace declared while
		/// writing one child is declared again in the next.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			if (element == null)
				return;
			foreach (XmlNode child in element.ChildNodes)
				WriteNode(writer, child, context, new Dictionary<string, string>());
		}

		public override ElementBase CloneElement()
		{
			RawElement copy = (RawElement)MemberwiseClone();
			// CloneNode(true) copies the whole subtree, so the copy and the original share no
			// XmlNodes; ns comes over through MemberwiseClone.
			copy.element = element == null ? null : (XmlElement)element.CloneNode(true);
			return copy;
		}

		private void WriteRaw(TextWriter writer, string name, string ns, WriteContext context, bool declareNamespaces)
		{
			if (context == null)
				context = new WriteContext();
			Dictionary<string, string> local = new Dictionary<string, string>();
			StringBuilder declarations = new StringBuilder();
			string qname = Qualify(name, ns, element == null ? null : element.Prefix, context, local, declarations);
			writer.Write("<" + qname);
			if (element != null)
				WriteNodeAttributes(writer, element, context, local, declarations);
			// Context declarations go after the attributes and before the ones Qualify collected,
			// all inside the start tag.
			if (declareNamespaces)
				context.WriteDeclarations(writer);
			writer.Write(declarations.ToString());
			if (element == null || !element.HasChildNodes)
			{
				writer.Write("/>");
				return;
			}
			writer.Write(">");
			// The children get the same local map, so a prefix declared on this element is reused
			// below it without being declared again.
			foreach (XmlNode child in element.ChildNodes)
				WriteNode(writer, child, context, local);
			writer.Write("</" + qname + ">");
		}

		// The context's prefix, or one declared in this raw subtree (added to local and declarations).
		private static string Qualify(string name, string ns, string suggestedPrefix, WriteContext context, Dictionary<string, string> local, StringBuilder declarations)
		{
			string prefix = context.GetPrefix(ns);
			// An empty prefix from the context means the default namespace, so the name is written
			// bare.
			if (prefix != null)
				return prefix.Length == 0 ? name : prefix + ":" + name;
			if (!local.TryGetValue(ns, out prefix))
			{
				prefix = suggestedPrefix;
				// The suggested prefix is kept unless it is empty, bound by the context, or
				// already used here for another namespace; otherwise ns0, ns1 and onward are
				// tried. Example: a suggested a that the context already binds becomes ns0, or ns1
				// if local already holds ns0.
				for (int n = 0; string.IsNullOrEmpty(prefix) || context.GetNamespaces().ContainsKey(prefix) || local.ContainsValue(prefix); n++)
					prefix = "ns" + n;
				local[ns] = prefix;
				declarations.Append(WriteContext.Declaration(prefix, ns));
			}
			return prefix + ":" + name;
		}

		private static void WriteNodeAttributes(TextWriter writer, XmlElement node, WriteContext context, Dictionary<string, string> local, StringBuilder declarations)
		{
			foreach (XmlAttribute attribute in node.Attributes)
			{
				// Namespace declarations from the source are dropped; Qualify emits the
				// declarations that the written prefixes need.
				if (attribute.Prefix == "xmlns" || attribute.Name == "xmlns")
					continue;
				writer.Write(" ");
				writer.Write(attribute.NamespaceURI.Length == 0 ? attribute.Name : Qualify(attribute.LocalName, attribute.NamespaceURI, attribute.Prefix, context, local, declarations));
				writer.Write("=\"");
				WriteValue(writer, attribute.Value);
				writer.Write("\"");
			}
		}

		internal static void WriteNode(TextWriter writer, XmlNode node, WriteContext context, Dictionary<string, string> inherited)
		{
			switch (node.NodeType)
			{
				case XmlNodeType.Element:
					// The inherited map is copied, so this element's declarations reach its
					// descendants but not its siblings.
					Dictionary<string, string> local = new Dictionary<string, string>(inherited);
					StringBuilder declarations = new StringBuilder();
					string name = Qualify(node.LocalName, node.NamespaceURI, node.Prefix, context, local, declarations);
					// mc:Choice names the namespaces it requires by prefix: those prefixes must be in scope.
					if (node.LocalName == "Choice" && node.NamespaceURI == MarkupCompatibilityNamespace)
						foreach (string required in ((XmlElement)node).GetAttribute("Requires").Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
						{
							string requiredNs = node.GetNamespaceOfPrefix(required);
							string declared;
							// A required prefix is skipped when the source does not bind it (empty
							// namespace), when the context binds it to the same namespace, or when
							// this subtree already maps that namespace to it. Otherwise it is
							// declared under exactly that prefix, because Requires refers to it by
							// name.
							if (requiredNs.Length == 0 || (context.GetNamespaces().TryGetValue(required, out declared) && declared == requiredNs) || (local.TryGetValue(requiredNs, out declared) && declared == required))
								continue;
							local[requiredNs] = required;
							declarations.Append(WriteContext.Declaration(required, requiredNs));
						}
					writer.Write("<" + name);
					WriteNodeAttributes(writer, (XmlElement)node, context, local, declarations);
					writer.Write(declarations.ToString());
					if (!node.HasChildNodes)
					{
						writer.Write("/>");
						return;
					}
					writer.Write(">");
					foreach (XmlNode child in node.ChildNodes)
						WriteNode(writer, child, context, local);
					writer.Write("</" + name + ">");
					break;
				// Comments, processing instructions and other node types have no case and are not
				// written; CDATA content goes through WriteValue like text, without CDATA markers.
				case XmlNodeType.Text:
				case XmlNodeType.Whitespace:
				case XmlNodeType.SignificantWhitespace:
				case XmlNodeType.CDATA:
					WriteValue(writer, node.Value);
					break;
			}
		}
	}

	/// <summary>A child element the library does not model, kept as read.</summary>
	internal sealed class AnyElement : RawElement
	{
		/// <summary>
		/// AnyElement only makes RawElement concrete and adds no state or behavior.
		/// </summary>
		public AnyElement() : base()
		{
		}

		public AnyElement(XmlReader reader) : base(reader)
		{
		}
	}
}
