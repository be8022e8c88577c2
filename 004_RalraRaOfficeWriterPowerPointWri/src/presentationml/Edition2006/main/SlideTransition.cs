/*
 * Reads and writes a PresentationML element with three optional attributes (transition, filter,
 * prLst) and two children (cBhvr, progress). The XmlReader constructor fills the fields and their
 * Specified flags. WriteAttributes and WriteChildren turn them back into text, and Copy builds the
 * deep copy that CloneElement returns.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
	///<summary>
	///The complex element SlideTransition.
	///</summary>
	internal partial class SlideTransition : ElementBase {
		///<exclude/>
		public SlideTransition() {}

		///<exclude/>
		public SlideTransition(XmlReader reader) : base(reader) {
			string v;
			// Absent or empty attributes stay unset; transition is parsed through
			// ICustomGeometry.Parse, while filter and prLst are stored as the raw string.
			if ((v = reader.GetAttribute("transition", "")) != null) {
				if (v.Length > 0) {
					transition = ICustomGeometry.Parse(v);
					transitionSpecified = true;
				}
			}
			if ((v = reader.GetAttribute("filter", "")) != null) {
				if (v.Length > 0) {
					{
						filter = Convert.ToString(v, global::System.Globalization.CultureInfo.InvariantCulture);
						filterSpecified = true;
					}
				}
			}
			if ((v = reader.GetAttribute("prLst", "")) != null) {
				if (v.Length > 0) {
					{
						prLst = Convert.ToString(v, global::System.Globalization.CultureInfo.InvariantCulture);
						prLstSpecified = true;
					}
				}
			}
			XmlReader current = reader;
			bool skipped = false;
			// The skipped flag stops the next Read after Skip, because Skip has already moved the
			// reader onto the following node.
			while (!current.EOF) {
				if (!skipped) {
					current.Read();
				}
				skipped = false;
				// Only element start nodes are handled; text, whitespace and end tags are passed
				// over.
				if (current.NodeType != XmlNodeType.Element) {
					continue;
				}
				// When ElementBase.ProcessElement returns true, the element is skipped with all
				// its content instead of being matched by name.
				skipped = ProcessElement(current);
				if (skipped) {
					current.Skip();
				} else if ((current.LocalName == "cBhvr")) {
					// Each child is built from a subtree reader that Read moves onto the child's
					// root; a repeated child overwrites the earlier one.
					XmlReader cBhvrReader = current.ReadSubtree();
					cBhvrReader.Read();
					this.cBhvr = new CommonBehavior(cBhvrReader);
				} else if ((current.LocalName == "progress")) {
					XmlReader progressReader = current.ReadSubtree();
					progressReader.Read();
					this.progress = new ValueChoice(progressReader);
				}
			}
		}

		///<exclude/>
		protected override void ResetState() {
			// Only the flags are reset; the values remain in their fields but are no longer
			// written or copied.
			transitionSpecified = false;
			filterSpecified = false;
			prLstSpecified = false;
		}

		///<exclude/>
		protected override void InitializeState() {
			// An empty CommonBehavior is created so that WriteBehavior has a cBhvr child to emit.
			cBhvr = new CommonBehavior();
		}

		///<exclude/>
		protected override void ClearState() {
		}

		///<exclude/>
		public override void WriteElement(System.IO.TextWriter sw, string name, WriteContext context, bool nsDecl) {
			this.WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, nsDecl);
		}

		///<exclude/>
		public override void WriteElement(System.IO.TextWriter xw, string name, WriteContext context) {
			this.WriteElementCore(xw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		///<exclude/>
		public override void WriteAttributes(TextWriter sw) {
			// Each attribute is written only when its flag is set, in the order transition,
			// filter, prLst.
			if (this.transitionSpecified) {
				sw.Write(" transition=\"");
				ElementBase.WriteValue(sw, this.transition);
				sw.Write("\"");
			}
			if (this.filterSpecified) {
				sw.Write(" filter=\"");
				ElementBase.WriteValue(sw, this.filter);
				sw.Write("\"");
			}
			if (this.prLstSpecified) {
				sw.Write(" prLst=\"");
				ElementBase.WriteValue(sw, this.prLst);
				sw.Write("\"");
			}
		}

		///<exclude/>
		public override void WriteChildren(System.IO.TextWriter sw, WriteContext context) {
			// cBhvr is always written before progress.
			this.WriteBehavior(sw, context);
			this.WriteProgress(sw, context);
		}

		///<exclude/>
		public void WriteBehavior(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.cBhvr != null) {
				this.cBhvr.Write(sw, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteProgress(System.IO.TextWriter sw, WriteContext context) {
			// The newline is written even when progress is null.
			sw.Write("\n");
			if (this.progress != null) {
				this.progress.Write(sw, "progress", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public SlideTransition Copy() {
			// Attributes are copied only together with their flags.
			SlideTransition result = new SlideTransition();
			if (this.transitionSpecified) {
				result.transitionSpecified = true;
				result.transition = this.transition;
			}
			if (this.filterSpecified) {
				result.filterSpecified = true;
				result.filter = this.filter;
			}
			if (this.prLstSpecified) {
				result.prLstSpecified = true;
				result.prLst = this.prLst;
			}
			// cBhvr and progress are deep-copied through their own copy methods, and null children
			// stay null.
			result.cBhvr = this.cBhvr == null ? null : this.cBhvr.CloneSelf();
			result.progress = this.progress == null ? null : this.progress.CopyValue();
			return result;
		}

		///<exclude/>
		public override ElementBase CloneElement() {
			return this.Copy();
		}
	} // SlideTransition
} // RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
