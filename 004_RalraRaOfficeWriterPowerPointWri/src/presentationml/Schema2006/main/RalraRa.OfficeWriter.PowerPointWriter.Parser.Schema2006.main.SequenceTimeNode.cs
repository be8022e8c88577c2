using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
	/// <summary>
	/// Reads and writes a sequence time node, which holds the
	/// common time node data as depicted below:
	/// <code>
	///    &lt;cTn&gt; ... &lt;/cTn&gt;
	/// </code>
	/// </summary>
	internal partial class SequenceTimeNode : ElementBase {
		/// <summary>
		/// Initializes a new instance of <see cref="SequenceTimeNode"/>.
		/// </summary>
		public SequenceTimeNode() {
		}

		/// <summary>
		/// Initializes a new instance of <see cref="SequenceTimeNode"/> from 
		/// the given <paramref name="reader"/>.
		/// </summary>
		/// <param name="reader"></param>
		public SequenceTimeNode(XmlReader reader) : base(reader) {
			// Reads the sequence node's children the same way as the parallel node: walk until the
			// reader's end, skipping base-claimed elements.
			XmlReader current = reader;

			bool bAlreadyMovedToNextElement = false;

			while (!current.EOF) {
				// Advance only if the previous element was not skipped already.
				if (bAlreadyMovedToNextElement == false) {
					current.Read();
				}
				bAlreadyMovedToNextElement = false;

				if (current.NodeType != XmlNodeType.Element)
					continue;

				// Elements claimed by the base type are skipped completely.
				bAlreadyMovedToNextElement = base.ProcessElement(current);
				if (bAlreadyMovedToNextElement) {
					// Skip leaves the reader on the next sibling, so the flag keeps the loop from
					// reading past it.
					current.Skip();
					continue;
				}

				// cTn (Common Time Node Data)
				if (current.LocalName == "cTn") {
					// The subtree reader bounds the cTn parser; its first Read positions it on the
					// cTn start tag.
					XmlReader cTnReader = current.ReadSubtree();
					cTnReader.Read();
					this.commonTimeNode = new CommonTimeNode(cTnReader);
				}
			}
		}

		protected override void ResetState() {
		}

		protected override void InitializeState() {
			// A new sequence node starts with an empty common time node rather than null.
			this.commonTimeNode = new CommonTimeNode();
		}

		protected override void ClearState() {
		}

		#region Object Model

		/// <summary>
		/// Writes the xml representation of the object implementing this method.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="name"></param>
		/// <param name="context"></param>
		/// <param name="declareNamespaces"></param>
		public override void WriteElement(TextWriter xml, string name, WriteContext context, bool declareNamespaces) {
			WriteElementCore(xml, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(TextWriter xml, string name, WriteContext context) {
			WriteElementCore(xml, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Serializes the attributes of the implementing object.
		/// </summary>
		/// <param name="xml"></param>
		public override void WriteAttributes(TextWriter xml) {
		}
		
		/// <summary>
		/// Serializes the content of the implementing type.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="context"></param>
		public override void WriteChildren(TextWriter xml, WriteContext context) {
			this.WriteChildElements(xml, context);
		}
		/// <summary>
		/// Serializes the <code>cTn</code> element.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="formatter"></param>
		public void WriteChildElements(TextWriter xml, WriteContext formatter) {
			// The newline is written whether or not a cTn is present.
			xml.Write("\n");
			if (this.commonTimeNode != null) {
				this.commonTimeNode.Write(xml, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", formatter);
			}
		}
		#endregion

		public SequenceTimeNode CloneSequenceNode() {
			SequenceTimeNode ret = new SequenceTimeNode();
			#region Content
			// The common time node is cloned, not shared, so the copy's timing can be edited
			// alone.
			ret.commonTimeNode = this.commonTimeNode == null ? null : this.commonTimeNode.Clone();
			#endregion
			return ret;
		}

		public override ElementBase CloneElement() {
			return CloneSequenceNode();
		}
	}
}
