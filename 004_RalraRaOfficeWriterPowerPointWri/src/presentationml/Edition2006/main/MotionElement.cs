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
			string v;
			// All five attributes are read before the loop below moves the reader away from the
			// start element; empty values are ignored like absent ones.
			if ((v = reader.GetAttribute("origin", "")) != null) {
				if (v.Length > 0) {
					ail = MotionOriginParser.Parse(v);
					aim = true;
				}
			}
			if ((v = reader.GetAttribute("path", "")) != null) {
				if (v.Length > 0) {
					{
						ain = Convert.ToString(v, global::System.Globalization.CultureInfo.InvariantCulture);
						aio = true;
					}
				}
			}
			if ((v = reader.GetAttribute("pathEditMode", "")) != null) {
				if (v.Length > 0) {
					aip = MotionPathEditModeParser.Parse(v);
					aiq = true;
				}
			}
			if ((v = reader.GetAttribute("rAng", "")) != null) {
				if (v.Length > 0) {
					{
						// A non-integer rAng makes Convert.ToInt32 throw, which aborts parsing of
						// the whole element; InvariantCulture keeps the parse independent of the
						// machine locale.
						air = Convert.ToInt32(v, global::System.Globalization.CultureInfo.InvariantCulture);
						ais = true;
					}
				}
			}
			if ((v = reader.GetAttribute("ptsTypes", "")) != null) {
				if (v.Length > 0) {
					{
						ait = Convert.ToString(v, global::System.Globalization.CultureInfo.InvariantCulture);
						aiu = true;
					}
				}
			}
			XmlReader reader1 = reader;
			bool skipped = false;
			// The skipped flag prevents a second Read after Skip, which already advances to the
			// next node and would otherwise lose a sibling.
			while (!reader1.EOF) {
				if (!skipped) {
					reader1.Read();
				}
				skipped = false;
				if (reader1.NodeType != XmlNodeType.Element) {
					continue;
				}
				// Elements the base marks for skipping are jumped over with their whole subtree
				// before any name matching.
				skipped = ProcessElement(reader1);
				if (skipped) {
					reader1.Skip();
				} else if ((reader1.LocalName == "cBhvr")) {
					// Each child gets its own subtree reader positioned on its start tag, so a
					// child parser cannot read past its element.
					XmlReader reader2 = reader1.ReadSubtree();
					reader2.Read();
					this.aiv = new CommonBehavior(reader2);
				} else if ((reader1.LocalName == "by")) {
					XmlReader reader5 = reader1.ReadSubtree();
					reader5.Read();
					this.aiw = new Point(reader5);
				} else if ((reader1.LocalName == "from")) {
					XmlReader reader4 = reader1.ReadSubtree();
					reader4.Read();
					this.aix = new Point(reader4);
				} else if ((reader1.LocalName == "to")) {
					XmlReader reader6 = reader1.ReadSubtree();
					reader6.Read();
					this.aiy = new Point(reader6);
				} else if ((reader1.LocalName == "rCtr")) {
					XmlReader reader3 = reader1.ReadSubtree();
					reader3.Read();
					this.aiz = new Point(reader3);
				}
			}
		}

		///<exclude/>
		protected override void ResetState() {
			// Clearing the flags means no attribute is written until it is parsed or set again.
			aim = false;
			aio = false;
			aiq = false;
			ais = false;
			aiu = false;
		}

		///<exclude/>
		protected override void InitializeState() {
			aiv = new CommonBehavior();
		}

		///<exclude/>
		protected override void ClearState() {
		}

		///<exclude/>
		public override void WriteElement(System.IO.TextWriter sw, string ns, WriteContext opt, bool nsDecl) {
			this.WriteElementCore(sw, ns, "http://schemas.openxmlformats.org/presentationml/2006/main", opt, nsDecl);
		}

		///<exclude/>
		public override void WriteElement(System.IO.TextWriter xw, string ns, WriteContext opt) {
			this.WriteElementCore(xw, ns, "http://schemas.openxmlformats.org/presentationml/2006/main", opt);
		}

		///<exclude/>
		public override void WriteAttributes(TextWriter sw) {
			// Attributes are emitted only when flagged, so an element parsed without them
			// round-trips without them.
			if (this.aim) {
				sw.Write(" origin=\"");
				ElementBase.WriteValue(sw, this.ail);
				sw.Write("\"");
			}
			if (this.aio) {
				sw.Write(" path=\"");
				ElementBase.WriteValue(sw, this.ain);
				sw.Write("\"");
			}
			if (this.aiq) {
				sw.Write(" pathEditMode=\"");
				ElementBase.WriteValue(sw, this.aip);
				sw.Write("\"");
			}
			if (this.ais) {
				sw.Write(" rAng=\"");
				ElementBase.WriteValue(sw, this.air);
				sw.Write("\"");
			}
			if (this.aiu) {
				sw.Write(" ptsTypes=\"");
				ElementBase.WriteValue(sw, this.ait);
				sw.Write("\"");
			}
		}

		///<exclude/>
		public override void WriteChildren(System.IO.TextWriter sw, WriteContext context) {
			// Children are written in the order behaviour, by, from, to, rotation centre; changing
			// the order changes the XML produced.
			this.WriteBehavior(sw, context);
			this.WriteBy(sw, context);
			this.WriteFrom(sw, context);
			this.WriteTo(sw, context);
			this.WriteRotationCenter(sw, context);
		}

		///<exclude/>
		public void WriteBehavior(System.IO.TextWriter sw, WriteContext context) {
			// A newline is written before each child slot whether or not that child exists.
			sw.Write("\n");
			if (this.aiv != null) {
				this.aiv.Write(sw, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteBy(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.aiw != null) {
				this.aiw.Write(sw, "by", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteFrom(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.aix != null) {
				this.aix.Write(sw, "from", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteTo(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.aiy != null) {
				this.aiy.Write(sw, "to", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public void WriteRotationCenter(System.IO.TextWriter sw, WriteContext context) {
			sw.Write("\n");
			if (this.aiz != null) {
				this.aiz.Write(sw, "rCtr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		///<exclude/>
		public MotionElement Copy() {
			// Value attributes are copied with their flags, so an unset attribute stays unset in
			// the copy.
			MotionElement result = new MotionElement();
			if (this.aim) {
				result.aim = true;
				result.ail = this.ail;
			}
			if (this.aio) {
				result.aio = true;
				result.ain = this.ain;
			}
			if (this.aiq) {
				result.aiq = true;
				result.aip = this.aip;
			}
			if (this.ais) {
				result.ais = true;
				result.air = this.air;
			}
			if (this.aiu) {
				result.aiu = true;
				result.ait = this.ait;
			}
			result.aiv = this.aiv == null ? null : this.aiv.CloneSelf();
			// Each point is copied separately, so moving a point on the copy does not move it on
			// the source.
			result.aiw = this.aiw == null ? null : this.aiw.CopyPoint();
			result.aix = this.aix == null ? null : this.aix.CopyPoint();
			result.aiy = this.aiy == null ? null : this.aiy.CopyPoint();
			result.aiz = this.aiz == null ? null : this.aiz.CopyPoint();
			return result;
		}

		///<exclude/>
		public override ElementBase CloneElement() {
			return this.Copy();
		}
	} // MotionElement
} // RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
