using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Serialization;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.openxmlformats.org/drawingml/2006/main")]
	internal partial class ShapeExtension : ElementBase {
		
		public ShapeExtension() {
		}
		
		public ShapeExtension(global::System.Xml.XmlReader r) : 
				base(r) {
            string _val;
			_val = r.GetAttribute("uri", "");
            if (_val != null && _val.Length > 0)
            {
                this.uri = global::System.Convert.ToString(_val, global::System.Globalization.CultureInfo.InvariantCulture);
				this.uriSpecified = true;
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
                else
                {
                    this.content = this.ReadAnyElement(r);
                }
            }
		}
		
		protected override void ResetState() {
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
			Writer.Write(" uri=\"");
			ElementBase.WriteValue(Writer, (object)this.uri);
			Writer.Write("\"");
		}
		
		public override void WriteChildren(TextWriter Writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext XmlNamespaceMappings) {
			System.Xml.XmlWriterSettings xws;
			xws = new System.Xml.XmlWriterSettings();
			xws.OmitXmlDeclaration = true;
			xws.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
			System.Xml.XmlWriter xw;
			xw = System.Xml.XmlWriter.Create(Writer, xws);
			if ((this.content != null)) {
				this.content.WriteTo(xw);
			}
			xw.Flush();
		}
		
		public ShapeExtension CloneTyped() {
			ShapeExtension dst = new ShapeExtension();
			dst.uri =this.uri;
			dst.uriSpecified =this.uriSpecified;
			dst.content =this.content;
			return dst;
		}
		
		public override ElementBase CloneElement() {
			return CloneTyped();
		}
	}
}
