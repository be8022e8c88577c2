using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Web;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
internal   partial class Background : ElementBase {

		///<summary>
		/// Constructor for bg
		///</summary>
		public Background() {
		}


		///<summary>
		/// Constructor for bg
		///</summary>
		public Background(System.Xml.XmlReader reader) : base(reader) {
			// The attribute is read before the loop moves the reader, because attributes belong to
			// the start tag the reader is on at this point.
			string mode = reader.GetAttribute("bwMode", "");
			// An absent or empty bwMode leaves the default in place and hasBwMode false, so it is
			// not echoed back on write.
			if (mode != null && mode.Length > 0) {
				this.bwMode = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlackWhiteMode.Parse(mode);
				this.hasBwMode = true;
			}
			bool advanced = false;
			while (!reader.EOF) {
				if (!advanced) {
					reader.Read();
				}
				advanced = false;
				if (reader.NodeType != System.Xml.XmlNodeType.Element) {
					continue;
				}
				// Elements the base class claims are skipped whole, so their contents never reach
				// the bgPr or bgRef branches.
				advanced = base.ProcessElement(reader);
				if (advanced) {
					reader.Skip();
					continue;
				}
				// bgPr and bgRef are alternatives; whichever comes last sets kind, and only that
				// one is written back later.
				if (reader.LocalName == "bgPr") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					// The bgPr subtree is parsed into the Edition2006 BackgroundProperties.
					this.backgroundProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BackgroundProperties(subtree);
					this.kind = BackgroundKind.Properties;
				} else if (reader.LocalName == "bgRef") {
					System.Xml.XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					this.styleReference = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StyleReferenceElement(subtree);
					this.kind = BackgroundKind.StyleReference;
				}
			}
		}


		///<summary>
		/// Resets the bwMode attribute to its default value.
		///</summary>
		protected override void ResetState() {
			// Only bwMode is reset; hasBwMode keeps its value.
			this.bwMode = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlackWhiteMode.GetDefault();
		}


		///<summary>
		/// No Op - called after the bg object has been written.
		///</summary>
		protected override void InitializeState() {
		}


		///<summary>
		/// No Op - resets the fields of the bg object.
		///</summary>
		protected override void ClearState() {
		}


		///<summary>
		/// Writes the bg object's default namespace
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
		/// Writes the ending of the bg object.
		///</summary>
		///<param name = "writer">
		/// <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		///<param name = "prefix">
		/// Qualified name prefix for the bg object
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", resolver);
		}


		///<summary>
		/// Writes the bwMode attribute of the bg object.
		///</summary>
		///<param name = "writer">
		/// The <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		public override void WriteAttributes(System.IO.TextWriter writer) {
			// bwMode is written when it differs from the default according to the comparison
			// helper, or when it was present in the input even if it equalled the default.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlackWhiteMode.NotEqual(this.bwMode, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlackWhiteMode.GetDefault()) || this.hasBwMode) {
				writer.Write(" bwMode=\"");
				ElementBase.WriteValue(writer, (object) this.bwMode);
				writer.Write("\"");
			}
		}


		///<summary>
		/// Writes the children of the bg object to the stream.
		///</summary>
		///<param name = "writer">
		/// <see cref = "System.IO.TextWriter"/> to be used to write output.
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			// Both writers are called, but each one checks kind, so at most one of bgPr and bgRef
			// is written.
			this.WriteBackgroundProperties(writer, resolver);
			this.WriteStyleReference(writer, resolver);
		}


		///<summary>
		/// Writes the bgPr element when the background is given by properties.
		///</summary>
		///<param name = "writer">
		/// The <see cref = "System.IO.TextWriter"/> to be used to write output
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public void WriteBackgroundProperties(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			// When kind is Properties but the object is null, only a line break is written.
			if (this.kind == BackgroundKind.Properties) {
				writer.Write("\n");
				if (this.backgroundProperties != null) {
					this.backgroundProperties.Write(writer, "bgPr", "http://schemas.openxmlformats.org/presentationml/2006/main", resolver);
				}
			}
		}


		///<summary>
		/// Writes the bgRef element when the background is given by a style reference.
		///</summary>
		///<param name = "writer">
		/// The <see cref = "System.IO.TextWriter"/> to be used to write output
		///</param>
		///<param name = "resolver">
		/// <see cref = "RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext"/> object that manages the namespaces
		/// associated with the package being written.
		///</param>
		public void WriteStyleReference(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext resolver) {
			// The same rule applies here: a null style reference with a matching kind produces
			// just a newline.
			if (this.kind == BackgroundKind.StyleReference) {
				writer.Write("\n");
				if (this.styleReference != null) {
					this.styleReference.Write(writer, "bgRef", "http://schemas.openxmlformats.org/presentationml/2006/main", resolver);
				}
			}
		}


		///<summary>
		/// Creates a copy of the object and its subtree.
		///</summary>
		public Background CloneBackground() {
			Background copy = new Background();
			// hasBwMode has to be copied too, otherwise a copy whose mode was read explicitly as
			// the default would drop the attribute on write.
			copy.bwMode = this.bwMode;
			copy.hasBwMode = this.hasBwMode;
			copy.backgroundProperties = (this.backgroundProperties == null) ? null : this.backgroundProperties.DeepCopy();
			copy.styleReference = (this.styleReference == null) ? null : this.styleReference.CloneTyped();
			// kind is copied separately, because copying both child objects alone would not say
			// which of them gets written.
			copy.kind = this.kind;
			return copy;
		}


		///<summary>
		/// Object factory that produces a copy of the subtree.
		/// Delegates the utility of this method to the real returned type.
		///</summary>
		public override ElementBase CloneElement() {
			return CloneBackground();
		}
}
}
