using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
	/// <summary>
	/// Reads and writes a parallel time node, which holds the
	/// common time node data as depicted below:
	/// <code>
	///    &lt;cTn&gt; ... &lt;/cTn&gt;
	/// </code>
	/// </summary>
	internal partial class ParallelTimeNode : ElementBase {
		/// <summary>
		/// Initializes a new instance of <see cref="ParallelTimeNode"/>.
		/// </summary>
		public ParallelTimeNode() {
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ParallelTimeNode"/> from 
		/// the given <paramref name="reader"/>.
		/// </summary>
		/// <param name="reader"></param>
		public ParallelTimeNode(XmlReader reader) : base(reader) {
			// Same reading pattern as the other time nodes: walk children until the reader's end,
			// skipping elements the base type claims.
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
					// Skip moves to the next sibling already, so the flag stops the next Read from
					// stepping over it.
					current.Skip();
					continue;
				}

				// cTn (Common Time Node Data)
				if (current.LocalName == "cTn") {
					// The subtree reader keeps the common time node parser inside cTn; one Read
					// moves it onto the start tag.
					XmlReader cTnReader = current.ReadSubtree();
					cTnReader.Read();
					// A later cTn replaces an earlier one; only the last is kept.
					this.commonTimeNode = new CommonTimeNode(cTnReader);
				}
			}
		}

		protected override void ResetState() {
		}

		protected override void InitializeState() {
			// A fresh instance starts with an empty common time node, so writing always has a cTn
			// to emit unless it is set to null.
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
			WriteChildElements(xml, context);
		}

		/// <summary>
		/// Serializes the <code>cTn</code> element.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="formatter"></param>
		public void WriteChildElements(TextWriter xml, WriteContext formatter) {
			// The newline is written even when the child is null.
			xml.Write("\n");
			if (this.commonTimeNode != null) {
				this.commonTimeNode.Write(xml, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", formatter);
			}
		}

		#endregion

		public ParallelTimeNode CloneTimeNode() {
			ParallelTimeNode ret = new ParallelTimeNode();
			#region Content
			// The clone gets its own copy of the common time node, so edits to it do not reach the
			// source.
			ret.commonTimeNode = this.commonTimeNode == null ? null : this.commonTimeNode.Clone();
			#endregion
			return ret;
		}

		public override ElementBase CloneElement() {
			return CloneTimeNode();
		}
	}
}
