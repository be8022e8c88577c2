using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Web;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
internal   partial class CustomerDataList : ElementBase {

		///<summary>
		/// Constructor for custDataLst
		///</summary>
		public CustomerDataList() {
		}


		///<summary>
		/// Constructor for custDataLst
		///</summary>
		public CustomerDataList(System.Xml.XmlReader reader) : base(reader) {
			// The advanced flag records whether the reader already sits on the next node, so the
			// loop must not call Read again and skip a sibling.
			bool advanced = false;
			while (!reader.EOF) {
				if (!advanced) {
					reader.Read();
				}
				advanced = false;
				// Only element nodes are handled; text, whitespace, comments and end tags are
				// stepped over.
				if (reader.NodeType != System.Xml.XmlNodeType.Element) {
					continue;
				}
				// The base class gets the first chance at each element; when it claims one, that
				// whole element is skipped and the loop re-examines the node the reader lands on.
				advanced = base.ProcessElement(reader);
				if (advanced) {
					reader.Skip();
					continue;
				}
				// A second tags element replaces the first, so only the last one read is kept.
				if (reader.LocalName == "tags") {
					// ReadSubtree bounds the child reader to this element, and the extra Read
					// moves it onto the start tag that the child constructor expects.
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.tags = new TagList(subtree);
				} else if (reader.LocalName == "custData") {
					// The list is created lazily, so it stays null when the input holds no
					// custData element.
					if (customData == null) {
						customData = new System.Collections.Generic.List<CustomerData>();
					}
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					CustomerData item = new CustomerData(subtree);
					customData.Add(item);
				}
			}
		}


		///<summary>
		/// No Op - resets the attributes of the custDataLst object.
		///</summary>
		protected override void ResetState() {
		}


		///<summary>
		/// No Op - called after the custDataLst object has been written.
		///</summary>
		protected override void InitializeState() {
		}


		///<summary>
		/// Resets the child elements of the custDataLst object.
		///</summary>
		protected override void ClearState() {
			// After a reset the list is empty but not null, unlike a freshly read element that had
			// no custData.
			customData = new System.Collections.Generic.List<CustomerData>();
		}


		///<summary>
		/// Writes the custDataLst object's default namespace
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
		/// Writes the ending of the custDataLst object.
		///</summary>
		///<param name = "writer">
		/// <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		///<param name = "prefix">
		/// Qualified name prefix for the custDataLst object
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
		/// Writes the children of the custDataLst object to the stream.
		///</summary>
		///<param name = "writer">
		/// <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			// Every custData element is written before the tags element, whatever order they were
			// read in.
			this.WriteCustomData(writer, resolver);
			this.WriteTags(writer, resolver);
		}


		///<summary>
		/// Writes a line break followed by the tags element, if there is one.
		///</summary>
		///<param name = "writer">
		/// The TextWriter to be used for writing the element's content.
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> namespace resolver
		///</param>
		public void WriteTags(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			// The line break is written even when there are no tags, so the output always gains
			// one newline here.
			writer.Write("\n");
			if (tags != null) {
				tags.Write(writer, "tags", "http://schemas.openxmlformats.org/presentationml/2006/main", resolver);
			}
		}


		///<summary>
		/// Writes the custData elements of this object.
		///</summary>
		///<param name = "writer">
		/// The <see cref = "System.IO.TextWriter"/> to be used to write output
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public void WriteCustomData(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			if (customData == null) {
				return;
			}
			// Null entries produce only a line break, so the number of newlines still follows the
			// number of entries.
			foreach (CustomerData item in customData) {
				writer.Write("\n");
				if (item != null) {
					item.Write(writer, "custData", "http://schemas.openxmlformats.org/presentationml/2006/main", resolver);
				}
			}
		}


		///<summary>
		/// Creates a copy of the object and its subtree.
		///</summary>
		public CustomerDataList CloneCustomerDataList() {
			CustomerDataList copy = new CustomerDataList();
			// A null tags value stays null in the copy rather than becoming an empty element.
			copy.tags = (tags == null) ? null : tags.CloneTyped();
			// This loop needs customData to be non-null and needs the new object's list to exist
			// before Add is called.
			foreach (CustomerData item in customData) {
				copy.customData.Add((CustomerData) item.CloneTyped());
			}
			return copy;
		}


		///<summary>
		/// Object factory that produces a copy of the subtree.
		/// Delegates the utility of this method to the real returned type.
		///</summary>
		public override ElementBase CloneElement() {
			return CloneCustomerDataList();
		}
}
}
