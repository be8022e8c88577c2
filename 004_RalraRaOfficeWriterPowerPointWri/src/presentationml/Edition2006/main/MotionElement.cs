/*
 * Reads and writes a PresentationML motion element. The XmlReader constructor takes five optional
 * attributes (origin, path, pathEditMode, rAng, ptsTypes) and the cBhvr, by, from, to and rCtr
 * children. Each attribute that is read sets a matching Specified flag, and WriteAttributes and
 * Copy check that flag before using the value. WriteElement passes the fixed PresentationML
 * namespace to the base WriteElementCore. WriteChildren writes the child objects as text, and Copy
 * builds the deep copy that CloneElement hands back to ElementBase.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
	///<summary>
	///The complex element MotionElement.
	///</summary>
	internal partial class MotionElement : ElementBase {
		///<exclude/>
		public MotionElement() {}

		///<exclude/>
		public MotionElement(XmlReader reader) : base(reader) {
			// Each attribute is taken only when it is present and non-empty; an empty value such
			// as origin="" leaves both the field and its Specified flag untouched.
			string v;
			if ((v = reader.GetAttribute("origin", "")) != null) {
				if (v.Length > 0) {
					origin = MotionOriginParser.Parse(v);
					originSpecified = true;
				}
			}
			if ((v = reader.GetAttribute("path", "")) != null) {
				if (v.Length > 0) {
					{
						// Convert.ToString on a string returns the same text, so path (and
						// ptsTypes below) is stored exactly as written.
						path = Convert.ToString(v, global::System.Globalization.CultureInfo.InvariantCulture);
						pathSpecified = true;
					}
				}
			}
			if ((v = reader.GetAttribute("pathEditMode", "")) != null) {
				if (v.Length > 0) {
					pathEditMode = MotionPathEditModeParser.Parse(v);
					pathEditModeSpecified = true;
				}
			}
			if ((v = reader.GetAttribute("rAng", "")) != null) {
				if (v.Length > 0) {
					{
						// rAng="-90" parses to -90; a non-integer or out-of-range value makes
						// Convert.ToInt32 throw, which ends the constructor.
						rAng = Convert.ToInt32(v, global::System.Globalization.CultureInfo.InvariantCulture);
						rAngSpecified = true;
					}
				}
			}
			if ((v = reader.GetAttribute("ptsTypes", "")) != null) {
				if (v.Length > 0) {
					{
						ptsTypes = Convert.ToString(v, global::System.Globalization.CultureInfo.InvariantCulture);
						ptsTypesSpecified = true;
					}
				}
			}
			XmlReader current = reader;
			bool skipped = false;
			// Skip already moves the reader past the skipped element onto the next node, so the
			// skipped flag suppresses the following Read, which would otherwise step over that
			// node without examining it.
			while (!current.EOF) {
				if (!skipped) {
					current.Read();
				}
				skipped = false;
				// Text, whitespace and end tags are passed over; only element start nodes are
				// dispatched.
				if (current.NodeType != XmlNodeType.Element) {
					continue;
				}
				// ElementBase.ProcessElement is consulted first; when it returns true, the element
				// and all its content are skipped instead of being matched by name.
				skipped = ProcessElement(current);
				if (skipped) {
					current.Skip();
				} else if ((current.LocalName == "cBhvr")) {
					// The child is parsed from a subtree reader, and Read moves it onto the
					// child's root before the constructor sees it; a repeated child replaces the
					// one read earlier.
					XmlReader cBhvrReader = current.ReadSubtree();
					cBhvrReader.Read();
					this.cBhvr = new CommonBehavior(cBhvrReader);
				} else if ((current.LocalName == "by")) {
					XmlReader byReader = current.ReadSubtree();
					byReader.Read();
					this.by = new Point(byReader);
				} else if ((current.LocalName == "from")) {
					XmlReader fromReader = current.ReadSubtree();
					fromReader.Read();
					this.from = new Point(fromReader);
				} else if ((current.LocalName == "to")) {
					XmlReader toReader = current.ReadSubtree();
					toReader.Read();
					this.to = new Point(toReader);
				} else if ((current.LocalName == "rCtr")) {
					XmlReader rCtrReader = current.ReadSubtree();
					rCtrReader.Read();
					this.rCtr = new Point(rCtrReader);
				}
			}
		}

		///<exclude/>
		protected override void ResetState() {
			// Only the flags are cleared, so the old values stay in their fields, but
			// WriteAttributes and Copy ignore them from then on.
			originSpecified = false;
			pathSpecified = false;
			pathEditModeSpecified = false;
			rAngSpecified = false;
			ptsTypesSpecified = false;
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
			// Attributes are written in a fixed order, each only when its flag is set, as a
			// leading space followed by name="value".
			if (this.originSpecified) {
				sw.Write(" origin=\"");
				ElementBase.WriteValue(sw, this.origin);
				sw.Write("\"");
			}
			if (this.pathSpecified) {
				sw.Write(" path=\"");
				ElementBase.WriteValue(sw, this.path);
				sw.Write("\"");
			}
			if (this.pathEditModeSpecified) {
				sw.Write(" pathEditMode=\"");
				ElementBase.WriteValue(sw, this.pathEditMode);
				sw.Write("\"");
			}
			if (this.rAngSpecified) {
				sw.Write(" rAng=\"");
				ElementBase.WriteValue(sw, this.rAng);
				sw.Write("\"");
			}
			if (this.ptsTypesSpecified) {
				sw.Write(" ptsTypes=\"");
				ElementBase.WriteValue(sw, this.ptsTypes);
				sw.Write("\"");
			}
		}

		///<exclude/>
		public override void WriteChildren(System.IO.TextWriter sw, WriteContext context) {
			// Children are written in the order cBhvr, by, from, to, rCtr.
			this.WriteBehavior(sw, context);
			this.WriteBy(sw, context);
			this.WriteFrom(sw, context);
			this.WriteTo(sw, context);
			this.WriteRotationCenter(sw, context);
		}

		///<exclude/>
		public void WriteBehavior(System.IO.TextWriter sw, WriteContext context) {
			// The newline is written even when the child is null, so an absent child still leaves
			// an empty line in the output.
			sw.Write("\n");
			if (this.cBhvr != null) {
				this.cBhvr.Write(sw, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteBy(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.by != null) {
				this.by.Write(sw, "by", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteFrom(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.from != null) {
				this.from.Write(sw, "from", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteTo(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.to != null) {
				this.to.Write(sw, "to", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteRotationCenter(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.rCtr != null) {
				this.rCtr.Write(sw, "rCtr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public MotionElement Copy() {
			// Attribute values are copied only together with their flags, so unset values are not
			// carried over.
			MotionElement result = new MotionElement();
			if (this.originSpecified) {
				result.originSpecified = true;
				result.origin = this.origin;
			}
			if (this.pathSpecified) {
				result.pathSpecified = true;
				result.path = this.path;
			}
			if (this.pathEditModeSpecified) {
				result.pathEditModeSpecified = true;
				result.pathEditMode = this.pathEditMode;
			}
			if (this.rAngSpecified) {
				result.rAngSpecified = true;
				result.rAng = this.rAng;
			}
			if (this.ptsTypesSpecified) {
				result.ptsTypesSpecified = true;
				result.ptsTypes = this.ptsTypes;
			}
			// Child objects are deep-copied through their own copy methods, and a null child stays
			// null in the copy.
			result.cBhvr = this.cBhvr == null ? null : this.cBhvr.CloneSelf();
			result.by = this.by == null ? null : this.by.CopyPoint();
			result.from = this.from == null ? null : this.from.CopyPoint();
			result.to = this.to == null ? null : this.to.CopyPoint();
			result.rCtr = this.rCtr == null ? null : this.rCtr.CopyPoint();
			return result;
		}

		///<exclude/>
		public override ElementBase CloneElement() {
			return this.Copy();
		}
	} // MotionElement
} // RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
