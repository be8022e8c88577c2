/*
 * Three DrawingML element classes each build themselves from an XmlReader positioned on their
 * start element, write themselves back as XML text, and copy themselves. A constructor reads the
 * known attributes from the current node, setting a value and its matching Specified flag only for
 * a non-empty attribute, then walks the rest of the reader, offering each child element to the
 * base ProcessElement and skipping what it takes; VideoFile also parses an extLst child. The Write
 * methods pass the DrawingML main namespace URI to WriteElementCore, and the Copy methods carry
 * values and flags into fresh instances.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
	internal partial class IntValueElement2 : ElementBase {
		public IntValueElement2() {
		}
		public IntValueElement2(System.Xml.XmlReader reader)
			: base(reader) {
				string val;
				// An absent attribute yields null and an empty one is also ignored, so Val and
				// ValSpecified stay as they were; for val="12" Val becomes 12 and the flag is set.
				// Non-numeric or out-of-range text makes Convert.ToInt32 throw, which aborts the
				// constructor.
				val = reader.GetAttribute("val", "");
				if (val != null) {
					if (val.Length > 0) {
						this.Val = (System.Int32)(Convert.ToInt32(val,CultureInfo.InvariantCulture));
this.ValSpecified = true;
					} // if
				} // if

				// mate_found records that the last element was consumed by Skip, which already
				// advances the reader, so the next pass must not call Read again or it would step
				// over the following node. The loop runs until EOF, so the reader is expected to
				// be scoped to this element, as a ReadSubtree reader is.
				bool mate_found = false;
				while (!reader.EOF) {
					if (!mate_found) {
						reader.Read();
					} // if
					mate_found = false;
					if (reader.NodeType == XmlNodeType.Element) {
						mate_found = base.ProcessElement(reader);
						if (mate_found) {
							reader.Skip();
						} // if
					} // if
				} // while
		} // ctor
protected override void ResetState() {
}

protected override void InitializeState() {
}

protected override void ClearState() {
}

#region EmitCode support
		public override void WriteElement(System.IO.TextWriter writer, string element_name, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, element_name, @"http://schemas.openxmlformats.org/drawingml/2006/main",context,declareNamespaces);
		} // WriteDrawingMlElement

		public override void WriteElement(System.IO.TextWriter writer, string element_name, WriteContext context) {
			this.WriteElementCore(writer, element_name, @"http://schemas.openxmlformats.org/drawingml/2006/main",context);
		} // WriteDrawingMlElementSimple

		public override void WriteAttributes(System.IO.TextWriter writer) {
			// val is written from Val whether or not ValSpecified is set, so an element never
			// given a value writes whatever Val currently holds.
			writer.Write(" val=\"");ElementBase.WriteValue(writer,this.Val);writer.Write("\"");
		} // WriteAttributes


		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
		} // WriteContent

		/// <summary>
		/// The new instance carries both the value and its flag, so the copy writes the same val
		/// attribute.
		/// </summary>
		public IntValueElement2 CopyValue() {
			IntValueElement2 reval = new IntValueElement2();
			reval.Val= this.Val;
			reval.ValSpecified= this.ValSpecified;
			return reval;
		} // CopyValue


		public override ElementBase CloneElement() {
			return this.CopyValue();
		} // Clone
#endregion EmitCode support
	} // class
}

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {

	// shows alignment settings for text within the bounding box
	internal partial class PositionAlignElement : ElementBase {
		public PositionAlignElement() {
		}
		public PositionAlignElement(System.Xml.XmlReader reader)
			: base(reader) {
				string val;
				// pos is stored as the raw attribute text, while algn goes through
				// AlignmentConverter.Parse; each flag is set only when its attribute is present
				// and non-empty.
				val = reader.GetAttribute("pos", "");
				if (val != null) {
					if (val.Length > 0) {
						this.Pos = (System.String)(Convert.ToString(val,CultureInfo.InvariantCulture));
this.PosSpecified = true;
					} // if
				} // if
				val = reader.GetAttribute("algn", "");
				if (val != null) {
					if (val.Length > 0) {
						this.Algn = AlignmentConverter.Parse(val);
this.AlgnSpecified = true;
					} // if
				} // if

				bool mate_found = false;
				while (!reader.EOF) {
					if (!mate_found) {
						reader.Read();
					} // if
					mate_found = false;
					if (reader.NodeType == XmlNodeType.Element) {
						mate_found = base.ProcessElement(reader);
						if (mate_found) {
							reader.Skip();
						} // if
					} // if
				} // while
		} // ctor
/// <summary>
/// Clears both flags so neither pos nor algn is written until set again; the stored values
/// themselves are left in place.
/// </summary>
protected override void ResetState() {
this.PosSpecified=false;
this.AlgnSpecified=false;
}

protected override void InitializeState() {
}

protected override void ClearState() {
}

#region EmitCode support
		public override void WriteElement(System.IO.TextWriter writer, string element_name, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, element_name, @"http://schemas.openxmlformats.org/drawingml/2006/main",context,declareNamespaces);
		} // WriteDrawingMlElement

		public override void WriteElement(System.IO.TextWriter writer, string element_name, WriteContext context) {
			this.WriteElementCore(writer, element_name, @"http://schemas.openxmlformats.org/drawingml/2006/main",context);
		} // WriteDrawingMlElementSimple

		public override void WriteAttributes(System.IO.TextWriter writer) {
			// Each attribute is emitted only when its flag is set, so a default-constructed
			// element writes no attributes.
			if(this.PosSpecified){writer.Write(" pos=\"");ElementBase.WriteValue(writer,this.Pos);writer.Write("\"");}

			if(this.AlgnSpecified){writer.Write(" algn=\"");ElementBase.WriteValue(writer,this.Algn);writer.Write("\"");}
		} // WriteAttributes


		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
		} // WriteContent

		/// <summary>
		/// Fields are copied only when their flag is set, so unspecified attributes stay
		/// unspecified in the copy.
		/// </summary>
		public PositionAlignElement CopyPosition() {
			PositionAlignElement reval = new PositionAlignElement();
			if (this.PosSpecified) {
				reval.PosSpecified= true;
				reval.Pos= this.Pos;
			} // if
			if (this.AlgnSpecified) {
				reval.AlgnSpecified= true;
				reval.Algn= this.Algn;
			} // if
			return reval;
		} // CopyPosition


		public override ElementBase CloneElement() {
			return this.CopyPosition();
		} // Clone
#endregion EmitCode support
	} // class
}

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {

	//Defines a Hyperlink Element.
	internal partial class VideoFile : ElementBase, IDeepCopyable2, IElementWriter {
		public VideoFile() {
		}
		public VideoFile(System.Xml.XmlReader reader)
			: base(reader) {
				string val;
				// link is looked up in the relationships namespace, so a link attribute without
				// that namespace is not matched; contentType is read with no namespace.
				val = reader.GetAttribute("link", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
				if (val != null) {
					if (val.Length > 0) {
						this.Link = (System.String)(Convert.ToString(val,CultureInfo.InvariantCulture));
this.LinkSpecified = true;
					} // if
				} // if
				val = reader.GetAttribute("contentType", "");
				if (val != null) {
					if (val.Length > 0) {
						this.ContentType = (System.String)(Convert.ToString(val,CultureInfo.InvariantCulture));
this.ContentTypeSpecified = true;
					} // if
				} // if

				bool mate_found = false;
				while (!reader.EOF) {
					if (!mate_found) {
						reader.Read();
					} // if
					mate_found = false;
					if (reader.NodeType == XmlNodeType.Element) {
						mate_found = base.ProcessElement(reader);
						if (mate_found) {
							reader.Skip();
						} // if
						else if (reader.LocalName == "extLst")
						{
							 // Reached only when the base did not take the element and its local
							 // name is extLst, with no namespace check. The subtree reader is
							 // advanced onto the extLst start node so ExtensionList2 starts where
							 // these constructors expect; a later extLst replaces an earlier one.
							 XmlReader subtree = reader.ReadSubtree();
subtree.Read();
this.ExtLst = new ExtensionList2(subtree);
						} // if
					} // if
				} // while
		} // ctor
protected override void ResetState() {
this.ContentTypeSpecified=false;
}

protected override void InitializeState() {
}

protected override void ClearState() {
}

#region EmitCode support
		public override void WriteElement(System.IO.TextWriter writer, string element_name, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(writer, element_name, @"http://schemas.openxmlformats.org/drawingml/2006/main",context,declareNamespaces);
		} // WriteDrawingMlElement

		/// <summary>
		/// The explicit interface member forwards to the public override, passing the interface's
		/// is_union argument as declareNamespaces.
		/// </summary>
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string element_name, WriteContext typer, bool is_union) {
			this.WriteElement(writer, element_name, typer, is_union);
		} // WriteDrawingMlElement

		public override void WriteElement(System.IO.TextWriter writer, string element_name, WriteContext context) {
			this.WriteElementCore(writer, element_name, @"http://schemas.openxmlformats.org/drawingml/2006/main",context);
		} // WriteDrawingMlElementSimple

		void IElementWriter.WriteElement(System.IO.TextWriter writer, string element_name, WriteContext typer) {
			this.WriteElement(writer, element_name, typer);
		} // WriteDrawingMlElementSimple

		public override void WriteAttributes(System.IO.TextWriter writer) {
			// r:link is written even when LinkSpecified is false, while contentType depends on its
			// flag; the r prefix is written literally.
			writer.Write(" r:link=\"");ElementBase.WriteValue(writer,this.Link);writer.Write("\"");
			if(this.ContentTypeSpecified){writer.Write(" contentType=\"");ElementBase.WriteValue(writer,this.ContentType);writer.Write("\"");}
		} // WriteAttributes

		void IElementWriter.WriteAttributes(System.IO.TextWriter writer) {
			this.WriteAttributes(writer);
		} // WriteAttributes

		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
			this.WriteExtensions(writer, context);
		} // WriteContent

		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext typer) {
			this.WriteChildren(writer, typer);
		} // WriteContent

		public void WriteExtensions(System.IO.TextWriter writer, WriteContext typer){
			// A newline is written before the extension list even when ExtLst is null.
			writer.Write("\n");
			if (this.ExtLst != null) {this.ExtLst.Write(writer,"extLst","http://schemas.openxmlformats.org/drawingml/2006/main", typer);}
		}// WriteExtensions

		/// <summary>
		/// Link and its flag are copied as they stand, contentType only when specified, and the
		/// extension list through its Clone method; a null list stays null.
		/// </summary>
		public VideoFile CopyHyperlink() {
			VideoFile reval = new VideoFile();
			reval.Link= this.Link;
			reval.LinkSpecified= this.LinkSpecified;
			if (this.ContentTypeSpecified) {
				reval.ContentTypeSpecified= true;
				reval.ContentType= this.ContentType;
			} // if
			reval.ExtLst= (this.ExtLst==null)?null:this.ExtLst.Clone();
			return reval;
		} // CopyHyperlink

		/// <summary>
		/// CreateCopy and CloneElement both return the CopyHyperlink result, one for IDeepCopyable2
		/// callers and one for ElementBase callers.
		/// </summary>
		public IDeepCopyable2 CreateCopy() {
			return this.CopyHyperlink();
		} // CreateCopy

		public override ElementBase CloneElement() {
			return this.CopyHyperlink();
		} // Clone
#endregion EmitCode support
	} // class
}
