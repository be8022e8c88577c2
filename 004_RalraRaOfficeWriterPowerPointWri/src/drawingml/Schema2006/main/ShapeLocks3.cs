using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.openxmlformats.org/drawingml/2006/main")]
	internal partial class ShapeLocks3 : ElementBase {
		
		public ShapeLocks3() {
		}
		
		public ShapeLocks3(global::System.Xml.XmlReader r) : 
				base(r) {
            string _val;
			_val = r.GetAttribute("noGrp", "");
            if (_val != null && _val.Length > 0)
            {
                dey = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dez = true;
            }
			_val = r.GetAttribute("noSelect", "");
            if (_val != null && _val.Length > 0)
            {
                dfa = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfb = true;
            }
			_val = r.GetAttribute("noRot", "");
            if (_val != null && _val.Length > 0)
            {
                dfc = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfd = true;
            }
			_val = r.GetAttribute("noChangeAspect", "");
            if (_val != null && _val.Length > 0)
            {
                this.ᜃ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfe = true;
            }
			_val = r.GetAttribute("noMove", "");
            if (_val != null && _val.Length > 0)
            {
                this.ᜄ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dff = true;
            }
			_val = r.GetAttribute("noResize", "");
            if (_val != null && _val.Length > 0)
            {
                this.ᜅ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfg = true;
            }
			_val = r.GetAttribute("noEditPoints", "");
            if (_val != null && _val.Length > 0)
            {
                this.ᜆ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfh = true;
            }
			_val = r.GetAttribute("noAdjustHandles", "");
            if (_val != null && _val.Length > 0)
            {
                this.ᜇ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfi = true;
            }
			_val = r.GetAttribute("noChangeArrowheads", "");
            if (_val != null && _val.Length > 0)
            {
                this.ᜈ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfj = true;
            }
			_val = r.GetAttribute("noChangeShapeType", "");
            if (_val != null && _val.Length > 0)
            {
                this.ᜉ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfk = true;
            }
			_val = r.GetAttribute("noCrop", "");
            if (_val != null && _val.Length > 0)
            {
                this.ᜊ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.dfl = true;
            }
            bool skipped = false;
            while (!r.EOF)
            {
                if (!skipped)
                {
                    r.Read();
                }
                skipped = false;
                if ((r.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                skipped = this.ProcessElement(r);
                if (skipped)
                {
                    r.Skip();
                }
                else if ((r.LocalName == "extLst"))
                {
                    global::System.Xml.XmlReader sub = r.ReadSubtree();
                    sub.Read();
                    this.dfm = new ExtensionList2(sub);
                }
            }
		}
		
		protected override void ResetState() {
			dey = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			dfa = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			dfc = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.ᜃ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.ᜄ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.ᜅ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.ᜆ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.ᜇ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.ᜈ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.ᜉ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.ᜊ = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
		}
		
		protected override void InitializeState() {
		}
		
		protected override void ClearState() {
		}
		
		public override void WriteElement(TextWriter Writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext XmlNamespaceMappings, bool isRoot) {
			base.WriteElementCore(Writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", XmlNamespaceMappings, isRoot);
		}
		
		public override void WriteElement(TextWriter Writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext XmlNamespaceMappings) {
			base.WriteElementCore(Writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", XmlNamespaceMappings);
		}
		
		public override void WriteAttributes(TextWriter Writer) {
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(dey, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dez) {
				Writer.Write(" noGrp=\"");
				ElementBase.WriteValue(Writer, (object)dey);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(dfa, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfb) {
				Writer.Write(" noSelect=\"");
				ElementBase.WriteValue(Writer, (object)dfa);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(dfc, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfd) {
				Writer.Write(" noRot=\"");
				ElementBase.WriteValue(Writer, (object)dfc);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ᜃ, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfe) {
				Writer.Write(" noChangeAspect=\"");
				ElementBase.WriteValue(Writer, (object)this.ᜃ);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ᜄ, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dff) {
				Writer.Write(" noMove=\"");
				ElementBase.WriteValue(Writer, (object)this.ᜄ);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ᜅ, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfg) {
				Writer.Write(" noResize=\"");
				ElementBase.WriteValue(Writer, (object)this.ᜅ);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ᜆ, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfh) {
				Writer.Write(" noEditPoints=\"");
				ElementBase.WriteValue(Writer, (object)this.ᜆ);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ᜇ, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfi) {
				Writer.Write(" noAdjustHandles=\"");
				ElementBase.WriteValue(Writer, (object)this.ᜇ);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ᜈ, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfj) {
				Writer.Write(" noChangeArrowheads=\"");
				ElementBase.WriteValue(Writer, (object)this.ᜈ);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ᜉ, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfk) {
				Writer.Write(" noChangeShapeType=\"");
				ElementBase.WriteValue(Writer, (object)this.ᜉ);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ᜊ, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.dfl) {
				Writer.Write(" noCrop=\"");
				ElementBase.WriteValue(Writer, (object)this.ᜊ);
				Writer.Write("\"");
			}
		}
		
		public override void WriteChildren(TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext XmlNamespaceMappings) {
			this.WriteExtensionList(Writer, XmlNamespaceMappings);
		}
		
		public void WriteExtensionList(TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext XmlNamespaceMappings) {
			Writer.Write("\n");
			if ((this.dfm != null)) {
				this.dfm.Write(Writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", XmlNamespaceMappings);
			}
		}
		
		public ShapeLocks3 CloneTyped() {
			ShapeLocks3 dst = new ShapeLocks3();
			dst.dey =this.dey;
			dst.dez =this.dez;
			dst.dfa =this.dfa;
			dst.dfb =this.dfb;
			dst.dfc =this.dfc;
			dst.dfd =this.dfd;
			dst.ᜃ =this.ᜃ;
			dst.dfe =this.dfe;
			dst.ᜄ =this.ᜄ;
			dst.dff =this.dff;
			dst.ᜅ =this.ᜅ;
			dst.dfg =this.dfg;
			dst.ᜆ =this.ᜆ;
			dst.dfh =this.dfh;
			dst.ᜇ =this.ᜇ;
			dst.dfi =this.dfi;
			dst.ᜈ =this.ᜈ;
			dst.dfj =this.dfj;
			dst.ᜉ =this.ᜉ;
			dst.dfk =this.dfk;
			dst.ᜊ =this.ᜊ;
			dst.dfl =this.dfl;
			dst.dfm = (dfm == null) ? null : dfm.CloneTyped();
			return dst;
		}
		
		public override ElementBase CloneElement() {
			return CloneTyped();
		}
	}
}
