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
                noGrp = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noGrpSpecified = true;
            }
			_val = r.GetAttribute("noSelect", "");
            if (_val != null && _val.Length > 0)
            {
                noSelect = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noSelectSpecified = true;
            }
			_val = r.GetAttribute("noRot", "");
            if (_val != null && _val.Length > 0)
            {
                noRot = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noRotSpecified = true;
            }
			_val = r.GetAttribute("noChangeAspect", "");
            if (_val != null && _val.Length > 0)
            {
                this.noChangeAspect = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noChangeAspectSpecified = true;
            }
			_val = r.GetAttribute("noMove", "");
            if (_val != null && _val.Length > 0)
            {
                this.noMove = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noMoveSpecified = true;
            }
			_val = r.GetAttribute("noResize", "");
            if (_val != null && _val.Length > 0)
            {
                this.noResize = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noResizeSpecified = true;
            }
			_val = r.GetAttribute("noEditPoints", "");
            if (_val != null && _val.Length > 0)
            {
                this.noEditPoints = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noEditPointsSpecified = true;
            }
			_val = r.GetAttribute("noAdjustHandles", "");
            if (_val != null && _val.Length > 0)
            {
                this.noAdjustHandles = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noAdjustHandlesSpecified = true;
            }
			_val = r.GetAttribute("noChangeArrowheads", "");
            if (_val != null && _val.Length > 0)
            {
                this.noChangeArrowheads = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noChangeArrowheadsSpecified = true;
            }
			_val = r.GetAttribute("noChangeShapeType", "");
            if (_val != null && _val.Length > 0)
            {
                this.noChangeShapeType = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noChangeShapeTypeSpecified = true;
            }
			_val = r.GetAttribute("noCrop", "");
            if (_val != null && _val.Length > 0)
            {
                this.noCrop = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(_val);
				this.noCropSpecified = true;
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
                    this.extLst = new ExtensionList2(sub);
                }
            }
		}
		
		protected override void ResetState() {
			noGrp = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			noSelect = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			noRot = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.noChangeAspect = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.noMove = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.noResize = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.noEditPoints = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.noAdjustHandles = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.noChangeArrowheads = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.noChangeShapeType = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			this.noCrop = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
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
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(noGrp, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noGrpSpecified) {
				Writer.Write(" noGrp=\"");
				ElementBase.WriteValue(Writer, (object)noGrp);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(noSelect, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noSelectSpecified) {
				Writer.Write(" noSelect=\"");
				ElementBase.WriteValue(Writer, (object)noSelect);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(noRot, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noRotSpecified) {
				Writer.Write(" noRot=\"");
				ElementBase.WriteValue(Writer, (object)noRot);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.noChangeAspect, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noChangeAspectSpecified) {
				Writer.Write(" noChangeAspect=\"");
				ElementBase.WriteValue(Writer, (object)this.noChangeAspect);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.noMove, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noMoveSpecified) {
				Writer.Write(" noMove=\"");
				ElementBase.WriteValue(Writer, (object)this.noMove);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.noResize, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noResizeSpecified) {
				Writer.Write(" noResize=\"");
				ElementBase.WriteValue(Writer, (object)this.noResize);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.noEditPoints, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noEditPointsSpecified) {
				Writer.Write(" noEditPoints=\"");
				ElementBase.WriteValue(Writer, (object)this.noEditPoints);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.noAdjustHandles, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noAdjustHandlesSpecified) {
				Writer.Write(" noAdjustHandles=\"");
				ElementBase.WriteValue(Writer, (object)this.noAdjustHandles);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.noChangeArrowheads, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noChangeArrowheadsSpecified) {
				Writer.Write(" noChangeArrowheads=\"");
				ElementBase.WriteValue(Writer, (object)this.noChangeArrowheads);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.noChangeShapeType, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noChangeShapeTypeSpecified) {
				Writer.Write(" noChangeShapeType=\"");
				ElementBase.WriteValue(Writer, (object)this.noChangeShapeType);
				Writer.Write("\"");
			}
			if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.noCrop, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.noCropSpecified) {
				Writer.Write(" noCrop=\"");
				ElementBase.WriteValue(Writer, (object)this.noCrop);
				Writer.Write("\"");
			}
		}
		
		public override void WriteChildren(TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext XmlNamespaceMappings) {
			this.WriteExtensionList(Writer, XmlNamespaceMappings);
		}
		
		public void WriteExtensionList(TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext XmlNamespaceMappings) {
			Writer.Write("\n");
			if ((this.extLst != null)) {
				this.extLst.Write(Writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", XmlNamespaceMappings);
			}
		}
		
		public ShapeLocks3 CloneTyped() {
			ShapeLocks3 dst = new ShapeLocks3();
			dst.noGrp =this.noGrp;
			dst.noGrpSpecified =this.noGrpSpecified;
			dst.noSelect =this.noSelect;
			dst.noSelectSpecified =this.noSelectSpecified;
			dst.noRot =this.noRot;
			dst.noRotSpecified =this.noRotSpecified;
			dst.noChangeAspect =this.noChangeAspect;
			dst.noChangeAspectSpecified =this.noChangeAspectSpecified;
			dst.noMove =this.noMove;
			dst.noMoveSpecified =this.noMoveSpecified;
			dst.noResize =this.noResize;
			dst.noResizeSpecified =this.noResizeSpecified;
			dst.noEditPoints =this.noEditPoints;
			dst.noEditPointsSpecified =this.noEditPointsSpecified;
			dst.noAdjustHandles =this.noAdjustHandles;
			dst.noAdjustHandlesSpecified =this.noAdjustHandlesSpecified;
			dst.noChangeArrowheads =this.noChangeArrowheads;
			dst.noChangeArrowheadsSpecified =this.noChangeArrowheadsSpecified;
			dst.noChangeShapeType =this.noChangeShapeType;
			dst.noChangeShapeTypeSpecified =this.noChangeShapeTypeSpecified;
			dst.noCrop =this.noCrop;
			dst.noCropSpecified =this.noCropSpecified;
			dst.extLst = (extLst == null) ? null : extLst.CloneTyped();
			return dst;
		}
		
		public override ElementBase CloneElement() {
			return CloneTyped();
		}
	}
}
