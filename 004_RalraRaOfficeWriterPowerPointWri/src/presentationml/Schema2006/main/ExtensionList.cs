using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Web;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
internal   partial class ExtensionList : ElementBase {

		///<summary>
		/// Constructor for extLst
		///</summary>
		public ExtensionList() {
		}


		///<summary>
		/// Constructor for extLst
		///</summary>
		public ExtensionList(System.Xml.XmlReader reader) : base(reader) {
			// The advanced flag stops the next Read from skipping a node when the reader has
			// already been moved forward.
			bool advanced = false;
			while (!reader.EOF) {
				if (!advanced) {
					reader.Read();
				}
				advanced = false;
				if (reader.NodeType != System.Xml.XmlNodeType.Element) {
					continue;
				}
				// The base class may claim an element; if it does, that element's subtree is
				// skipped and its content is not read here.
				advanced = base.ProcessElement(reader);
				if (advanced) {
					reader.Skip();
					continue;
				}
				// Only ext children are kept; any other element name is passed over without being
				// stored.
				if (reader.LocalName == "ext") {
					// The list stays null when no ext element is present, which WriteExtensions
					// treats as writing nothing at all.
					if (extensions == null) {
						extensions = new System.Collections.Generic.List<UriExtension>();
					}
					// The child reader covers only this ext element, and the Read places it on the
					// start tag before the child constructor runs.
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					UriExtension item = new UriExtension(subtree);
					extensions.Add(item);
				}
			}
		}


		///<summary>
		/// No Op - resets the attributes of the extLst object.
		///</summary>
		protected override void ResetState() {
		}


		///<summary>
		/// No Op - called after the extLst object has been written.
		///</summary>
		protected override void InitializeState() {
		}


		///<summary>
		/// Resets the child elements of the extLst object.
		///</summary>
		protected override void ClearState() {
			// A reset leaves an empty list instead of null, so callers that add entries afterwards
			// need no null check.
			extensions = new System.Collections.Generic.List<UriExtension>();
		}


		///<summary>
		/// Writes the extLst object's default namespace
		///</summary>
		///<param name = "writer">
		/// <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		///<param name = "prefix">
		/// Object's qualified name prefix
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		///<param name = "allowEmpty">
		/// Indicates whether to write start or empty tag
		///</param>
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver, bool declareNamespaces) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", resolver, declareNamespaces);
		}


		///<summary>
		/// Writes the ending of the extLst object.
		///</summary>
		///<param name = "writer">
		/// <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		///<param name = "prefix">
		/// Qualified name prefix for the extLst object
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", resolver);
		}


		///<summary>
		/// No Op - Called after the default namespace is written but before this
		/// objects members are written.
		///</summary>
		///<param name = "writer">
		/// The <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		public override void WriteAttributes(System.IO.TextWriter writer) {
		}


		///<summary>
		/// Writes the children of the extLst object to the stream.
		///</summary>
		///<param name = "writer">
		/// <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			this.WriteExtensions(writer, resolver);
		}


		///<summary>
		/// Writes the ext elements of this object.
		///</summary>
		///<param name = "writer">
		/// The <see cref = "System.IO.TextWriter"/> to be used to write output
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public void WriteExtensions(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			if (extensions == null) {
				return;
			}
			// Each entry is preceded by a line break, and a null entry writes only the break.
			foreach (UriExtension item in extensions) {
				writer.Write("\n");
				if (item != null) {
					item.Write(writer, "ext", "http://schemas.openxmlformats.org/presentationml/2006/main", resolver);
				}
			}
		}


		///<summary>
		/// Creates a copy of the object and its subtree.
		///</summary>
		public ExtensionList CloneExtensionList() {
			ExtensionList copy = new ExtensionList();
			// The copy relies on customData-like setup: extensions must be non-null here and the
			// new object's list must already exist.
			foreach (UriExtension item in extensions) {
				copy.extensions.Add((UriExtension) item.CloneTyped());
			}
			return copy;
		}


		///<summary>
		/// Object factory that produces a copy of the subtree.
		/// Delegates the utility of this method to the real returned type.
		///</summary>
		public override ElementBase CloneElement() {
			return CloneExtensionList();
		}
}
}
