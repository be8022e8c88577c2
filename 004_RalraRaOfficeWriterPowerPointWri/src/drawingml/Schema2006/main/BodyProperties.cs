/*
 * Parses a DrawingML text-body properties element from an XmlReader into typed fields, and writes
 * it back out as XML text. Each optional attribute has a paired Specified flag that is set when it
 * is read and checked when it is written, so only attributes present in the input are written
 * back. Child elements are parsed through subtree readers. Two kind fields record which branch of
 * each mutually exclusive child group was last seen, and the write and clone paths use them to
 * pick a single branch. CloneBodyProperties copies the attributes, the children and both kind
 * fields, so a clone writes the same XML.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{

	
	internal partial class BodyProperties : ElementBase {

	/// <summary>
	/// Creates an instance with no Specified flags set and no children; CloneBodyProperties starts
	/// from this and fills in only what the source has.
	/// </summary>
	public BodyProperties () {

	}

	/// <summary>
	/// Expects the reader to be positioned on this element, because the attributes are read from
	/// the current node before the child loop moves the reader. The loop runs until EOF, so the
	/// reader should cover only this element; each child below gets this kind of reader from
	/// ReadSubtree followed by one Read.
	/// </summary>
	public BodyProperties (XmlReader source) : base(source) {
		string text = source.GetAttribute("upright", string.Empty);
		// GetAttribute returns null for a missing attribute, and the length check also treats an
		// empty value as missing, so in both cases the field and its flag stay untouched.
		if (text != null) {
			if (text.Length > 0) {
				upright = BooleanConverter.Parse(text);
				this.uprightSpecified = true;
			}
		}
		text = source.GetAttribute("rot", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				// Parses with the invariant culture, so "5400000" gives 5400000 whatever the
				// thread culture. Non-numeric text throws FormatException and values outside the
				// Int32 range throw OverflowException, which aborts the whole constructor.
				rot = System.Convert.ToInt32(text, System.Globalization.CultureInfo.InvariantCulture);
				this.rotSpecified = true;
			}
		}
		text = source.GetAttribute("spcFirstLastPara", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				spcFirstLastPara = BooleanConverter.Parse(text);
				this.spcFirstLastParaSpecified = true;
			}
		}
		text = source.GetAttribute("vertOverflow", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				vertOverflow = OverflowParser.Parse(text);
				this.vertOverflowSpecified = true;
			}
		}
		text = source.GetAttribute("horzOverflow", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				horzOverflow = HorzOverflowParser.Parse(text);
				this.horzOverflowSpecified = true;
			}
		}
		text = source.GetAttribute("vert", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				vert = VerticalTextParser.Parse(text);
				this.vertSpecified = true;
			}
		}
		text = source.GetAttribute("wrap", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				wrap = WrapParser.Parse(text);
				this.wrapSpecified = true;
			}
		}
		text = source.GetAttribute("lIns", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				// The inset attributes are stored as strings and keep the input text exactly as
				// written, without any numeric check.
				lIns = System.Convert.ToString(text, System.Globalization.CultureInfo.InvariantCulture);
				this.lInsSpecified = true;
			}
		}
		text = source.GetAttribute("tIns", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				tIns = System.Convert.ToString(text, System.Globalization.CultureInfo.InvariantCulture);
				this.tInsSpecified = true;
			}
		}
		text = source.GetAttribute("rIns", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				rIns = System.Convert.ToString(text, System.Globalization.CultureInfo.InvariantCulture);
				this.rInsSpecified = true;
			}
		}
		text = source.GetAttribute("bIns", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				bIns = System.Convert.ToString(text, System.Globalization.CultureInfo.InvariantCulture);
				this.bInsSpecified = true;
			}
		}
		text = source.GetAttribute("numCol", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				numCol = System.Convert.ToInt32(text, System.Globalization.CultureInfo.InvariantCulture);
				this.numColSpecified = true;
			}
		}
		text = source.GetAttribute("spcCol", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				spcCol = System.Convert.ToInt32(text, System.Globalization.CultureInfo.InvariantCulture);
				this.spcColSpecified = true;
			}
		}
		text = source.GetAttribute("rtlCol", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				rtlCol = BooleanConverter.Parse(text);
				this.rtlColSpecified = true;
			}
		}
		text = source.GetAttribute("fromWordArt", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				fromWordArt = BooleanConverter.Parse(text);
				this.fromWordArtSpecified = true;
			}
		}
		text = source.GetAttribute("anchor", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				anchor = AnchorParser.Parse(text);
				this.anchorSpecified = true;
			}
		}
		text = source.GetAttribute("anchorCtr", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				anchorCtr = BooleanConverter.Parse(text);
				this.anchorCtrSpecified = true;
			}
		}
		text = source.GetAttribute("forceAA", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				forceAA = BooleanConverter.Parse(text);
				this.forceAASpecified = true;
			}
		}
		text = source.GetAttribute("compatLnSpc", string.Empty);
		if (text != null) {
			if (text.Length > 0) {
				compatLnSpc = BooleanConverter.Parse(text);
				this.compatLnSpcSpecified = true;
			}
		}
		// When true, the previous iteration already moved the reader with Skip, so the next Read
		// must be left out or a node would be lost.
		bool skipped = false;

		XmlReader reader = source;
		// If an element has neither a ProcessElement match nor a name match below, it is not
		// skipped. The next Read steps into its content, and its descendants go through the same
		// name checks.
		while(!reader.EOF) {
			if (!skipped)
				reader.Read();

			skipped = false;
			if (reader.NodeType == XmlNodeType.Element) {
				// The base class gets the first chance at each element; if it returns true, the
				// whole element is skipped and the name checks below are bypassed.
				skipped = ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}
				if (reader.LocalName == "prstTxWarp") {
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					presetTextWarp = new PresetTextWarpElement(subReader);
					continue;
				}
				if (reader.LocalName == "noAutofit") {
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					noAutofit = new ShapeAutofit(subReader);
					// If more than one autofit element appears, every one that appears is parsed
					// into its own field, but only the last one seen stays as the choice. For
					// example, noAutofit followed by normAutofit leaves NormAutofit, and only
					// normAutofit is written.
					autofitChoice = AutofitKind.NoAutofit;
					continue;
				}
				if (reader.LocalName == "normAutofit") {
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					normAutofit = new NormalAutofit(subReader);
					autofitChoice = AutofitKind.NormAutofit;
					continue;
				}
				if (reader.LocalName == "spAutoFit") {
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					spAutoFit = new ContainerElement(subReader);
					autofitChoice = AutofitKind.SpAutoFit;
					continue;
				}
				if (reader.LocalName == "scene3d") {
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					scene3d = new Scene3DProperties(subReader);
					continue;
				}
				if (reader.LocalName == "sp3d") {
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					sp3d = new Shape3DProperties(subReader);
					// sp3d and flatTx share a choice in the same way as the autofit group: the
					// later of the two decides which one is written.
					flatOr3DChoice = FlatOr3DKind.Shape3D;
					continue;
				}
				if (reader.LocalName == "flatTx") {
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					flatTx = new ZAttributeElement(subReader);
					flatOr3DChoice = FlatOr3DKind.FlatText;
					continue;
				}
				if (reader.LocalName == "extLst") {
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					extLst = new ExtensionList2(subReader);
					continue;
				}
			}
		}
	}
	/// <summary>
	/// Sets upright back to parsed "false" and clears the presence flags of the other attributes;
	/// the child elements and both kind fields are left as they are.
	/// </summary>
	protected override void ResetState() {
		this.upright = BooleanConverter.Parse("false");
		this.rotSpecified = false;
		this.spcFirstLastParaSpecified = false;
		this.vertOverflowSpecified = false;
		this.horzOverflowSpecified = false;
		this.vertSpecified = false;
		this.wrapSpecified = false;
		this.lInsSpecified = false;
		this.tInsSpecified = false;
		this.rInsSpecified = false;
		this.bInsSpecified = false;
		this.numColSpecified = false;
		this.spcColSpecified = false;
		this.rtlColSpecified = false;
		this.fromWordArtSpecified = false;
		this.anchorSpecified = false;
		this.anchorCtrSpecified = false;
		this.forceAASpecified = false;
		this.compatLnSpcSpecified = false;
	}

	protected override void InitializeState() {
	}

	protected override void ClearState() {
	}

	/// <summary>
	/// Both overloads pass the DrawingML 2006 main namespace to WriteElementCore; this overload
	/// also forwards the caller's declareNamespaces flag.
	/// </summary>
	public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
		this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
	}

	public override void WriteElement(TextWriter writer, string name, WriteContext context) {
		this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}

	public override void WriteAttributes(TextWriter writer) {
		// upright is the one attribute that is written without its flag: a true value is written
		// even when it was never specified, and false is written only when it was specified.
		if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.upright, BooleanConverter.Parse("false"))) || this.uprightSpecified) {
			writer.Write(" upright=\"");
			ElementBase.WriteValue(writer, this.upright);
			writer.Write("\"");
		}
		// Every remaining attribute is written only when its Specified flag is set, in a fixed
		// order. Each value is placed between quotes by ElementBase.WriteValue.
		if (this.rotSpecified) {
			writer.Write(" rot=\"");
			ElementBase.WriteValue(writer, this.rot);
			writer.Write("\"");
		}
		if (this.spcFirstLastParaSpecified) {
			writer.Write(" spcFirstLastPara=\"");
			ElementBase.WriteValue(writer, this.spcFirstLastPara);
			writer.Write("\"");
		}
		if (this.vertOverflowSpecified) {
			writer.Write(" vertOverflow=\"");
			ElementBase.WriteValue(writer, this.vertOverflow);
			writer.Write("\"");
		}
		if (this.horzOverflowSpecified) {
			writer.Write(" horzOverflow=\"");
			ElementBase.WriteValue(writer, this.horzOverflow);
			writer.Write("\"");
		}
		if (this.vertSpecified) {
			writer.Write(" vert=\"");
			ElementBase.WriteValue(writer, this.vert);
			writer.Write("\"");
		}
		if (this.wrapSpecified) {
			writer.Write(" wrap=\"");
			ElementBase.WriteValue(writer, this.wrap);
			writer.Write("\"");
		}
		if (this.lInsSpecified) {
			writer.Write(" lIns=\"");
			ElementBase.WriteValue(writer, this.lIns);
			writer.Write("\"");
		}
		if (this.tInsSpecified) {
			writer.Write(" tIns=\"");
			ElementBase.WriteValue(writer, this.tIns);
			writer.Write("\"");
		}
		if (this.rInsSpecified) {
			writer.Write(" rIns=\"");
			ElementBase.WriteValue(writer, this.rIns);
			writer.Write("\"");
		}
		if (this.bInsSpecified) {
			writer.Write(" bIns=\"");
			ElementBase.WriteValue(writer, this.bIns);
			writer.Write("\"");
		}
		if (this.numColSpecified) {
			writer.Write(" numCol=\"");
			ElementBase.WriteValue(writer, this.numCol);
			writer.Write("\"");
		}
		if (this.spcColSpecified) {
			writer.Write(" spcCol=\"");
			ElementBase.WriteValue(writer, this.spcCol);
			writer.Write("\"");
		}
		if (this.rtlColSpecified) {
			writer.Write(" rtlCol=\"");
			ElementBase.WriteValue(writer, this.rtlCol);
			writer.Write("\"");
		}
		if (this.fromWordArtSpecified) {
			writer.Write(" fromWordArt=\"");
			ElementBase.WriteValue(writer, this.fromWordArt);
			writer.Write("\"");
		}
		if (this.anchorSpecified) {
			writer.Write(" anchor=\"");
			ElementBase.WriteValue(writer, this.anchor);
			writer.Write("\"");
		}
		if (this.anchorCtrSpecified) {
			writer.Write(" anchorCtr=\"");
			ElementBase.WriteValue(writer, this.anchorCtr);
			writer.Write("\"");
		}
		if (this.forceAASpecified) {
			writer.Write(" forceAA=\"");
			ElementBase.WriteValue(writer, this.forceAA);
			writer.Write("\"");
		}
		if (this.compatLnSpcSpecified) {
			writer.Write(" compatLnSpc=\"");
			ElementBase.WriteValue(writer, this.compatLnSpc);
			writer.Write("\"");
		}
	}

	/// <summary>
	/// Writes the children in a fixed order: the text warp, the chosen autofit element, scene3d,
	/// the chosen 3D or flat-text element, then the extension list. The autofit and 3D groups each
	/// write at most one element, the one that matches their kind field.
	/// </summary>
	public override void WriteChildren(TextWriter writer, WriteContext context) {
		this.WritePresetTextWarp(writer, context);
		this.WriteNoAutofit(writer, context);
		this.WriteNormAutofit(writer, context);
		this.WriteShapeAutofit(writer, context);
		this.WriteScene3D(writer, context);
		this.WriteShape3D(writer, context);
		this.WriteFlatText(writer, context);
		this.WriteExtensionList(writer, context);
	}

	/// <summary>
	/// The newline is written even when presetTextWarp is null; scene3d and the extension list
	/// behave the same way. The choice writers return before writing anything unless their kind is
	/// the one chosen.
	/// </summary>
	public void WritePresetTextWarp(TextWriter writer, WriteContext options) {
		writer.Write("\n");
		if (this.presetTextWarp != null)
			this.presetTextWarp.Write(writer, "prstTxWarp", "http://schemas.openxmlformats.org/drawingml/2006/main", options);
	}

	/// <summary>
	/// A noAutofit field that is set but not chosen writes nothing at all, not even the newline.
	/// </summary>
	public void WriteNoAutofit(TextWriter writer, WriteContext options) {
		if (autofitChoice != AutofitKind.NoAutofit)
			return;
		writer.Write("\n");
		if (this.noAutofit != null)
			this.noAutofit.Write(writer, "noAutofit", "http://schemas.openxmlformats.org/drawingml/2006/main", options);
	}

	public void WriteNormAutofit(TextWriter writer, WriteContext options) {
		if (autofitChoice != AutofitKind.NormAutofit)
			return;
		writer.Write("\n");
		if (this.normAutofit != null)
			this.normAutofit.Write(writer, "normAutofit", "http://schemas.openxmlformats.org/drawingml/2006/main", options);
	}

	public void WriteShapeAutofit(TextWriter writer, WriteContext options) {
		if (autofitChoice != AutofitKind.SpAutoFit)
			return;
		writer.Write("\n");
		if (this.spAutoFit != null)
			this.spAutoFit.Write(writer, "spAutoFit", "http://schemas.openxmlformats.org/drawingml/2006/main", options);
	}

	public void WriteScene3D(TextWriter writer, WriteContext options) {
		writer.Write("\n");
		if (this.scene3d != null)
			this.scene3d.Write(writer, "scene3d", "http://schemas.openxmlformats.org/drawingml/2006/main", options);
	}

	public void WriteShape3D(TextWriter writer, WriteContext options) {
		if (flatOr3DChoice != FlatOr3DKind.Shape3D)
			return;
		writer.Write("\n");
		if (this.sp3d != null)
			this.sp3d.Write(writer, "sp3d", "http://schemas.openxmlformats.org/drawingml/2006/main", options);
	}

	public void WriteFlatText(TextWriter writer, WriteContext options) {
		if (flatOr3DChoice != FlatOr3DKind.FlatText)
			return;
		writer.Write("\n");
		if (this.flatTx != null)
			this.flatTx.Write(writer, "flatTx", "http://schemas.openxmlformats.org/drawingml/2006/main", options);
	}

	public void WriteExtensionList(TextWriter writer, WriteContext options) {
		writer.Write("\n");
		if (this.extLst != null)
			this.extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", options);
	}

	/// <summary>
	/// Builds the copy on the default constructor, so an attribute whose flag is unset keeps the
	/// new instance's default value and is not copied from this one.
	/// </summary>
	public BodyProperties CloneBodyProperties() {
		BodyProperties qq = new BodyProperties();
		qq.upright = this.upright;
		qq.uprightSpecified = this.uprightSpecified;
		// The flag and the value are copied together, so the clone writes exactly the same
		// attributes as this instance.
		if (this.rotSpecified) {
			qq.rotSpecified = true;
			qq.rot = this.rot;
		}
		if (this.spcFirstLastParaSpecified) {
			qq.spcFirstLastParaSpecified = true;
			qq.spcFirstLastPara = this.spcFirstLastPara;
		}
		if (this.vertOverflowSpecified) {
			qq.vertOverflowSpecified = true;
			qq.vertOverflow = this.vertOverflow;
		}
		if (this.horzOverflowSpecified) {
			qq.horzOverflowSpecified = true;
			qq.horzOverflow = this.horzOverflow;
		}
		if (this.vertSpecified) {
			qq.vertSpecified = true;
			qq.vert = this.vert;
		}
		if (this.wrapSpecified) {
			qq.wrapSpecified = true;
			qq.wrap = this.wrap;
		}
		if (this.lInsSpecified) {
			qq.lInsSpecified = true;
			qq.lIns = this.lIns;
		}
		if (this.tInsSpecified) {
			qq.tInsSpecified = true;
			qq.tIns = this.tIns;
		}
		if (this.rInsSpecified) {
			qq.rInsSpecified = true;
			qq.rIns = this.rIns;
		}
		if (this.bInsSpecified) {
			qq.bInsSpecified = true;
			qq.bIns = this.bIns;
		}
		if (this.numColSpecified) {
			qq.numColSpecified = true;
			qq.numCol = this.numCol;
		}
		if (this.spcColSpecified) {
			qq.spcColSpecified = true;
			qq.spcCol = this.spcCol;
		}
		if (this.rtlColSpecified) {
			qq.rtlColSpecified = true;
			qq.rtlCol = this.rtlCol;
		}
		if (this.fromWordArtSpecified) {
			qq.fromWordArtSpecified = true;
			qq.fromWordArt = this.fromWordArt;
		}
		if (this.anchorSpecified) {
			qq.anchorSpecified = true;
			qq.anchor = this.anchor;
		}
		if (this.anchorCtrSpecified) {
			qq.anchorCtrSpecified = true;
			qq.anchorCtr = this.anchorCtr;
		}
		if (this.forceAASpecified) {
			qq.forceAASpecified = true;
			qq.forceAA = this.forceAA;
		}
		if (this.compatLnSpcSpecified) {
			qq.compatLnSpcSpecified = true;
			qq.compatLnSpc = this.compatLnSpc;
		}
		// Each child is copied with its own type's method: Copy, CreateEmpty, DeepCopy, Duplicate
		// or Clone. A null child stays null in the clone.
		qq.presetTextWarp = this.presetTextWarp == null ? null : this.presetTextWarp.Copy();

		qq.noAutofit = this.noAutofit == null ? null : this.noAutofit.Copy();

		qq.normAutofit = this.normAutofit == null ? null : this.normAutofit.Copy();

		qq.spAutoFit = this.spAutoFit == null ? null : this.spAutoFit.CreateEmpty();

		qq.scene3d = this.scene3d == null ? null : this.scene3d.DeepCopy();

		qq.sp3d = this.sp3d == null ? null : this.sp3d.DeepCopy();

		qq.flatTx = this.flatTx == null ? null : this.flatTx.Duplicate();

		qq.extLst = this.extLst == null ? null : this.extLst.Clone();

		// The kind fields must be copied as well; otherwise the clone would keep its default kinds
		// and could leave out the autofit or 3D child that this instance writes.
		qq.autofitChoice = autofitChoice;
		qq.flatOr3DChoice = flatOr3DChoice;
		return qq;
	}
	/// <summary>
	/// Lets callers that hold only an ElementBase get a BodyProperties copy through the same path
	/// as CloneBodyProperties.
	/// </summary>
	public override ElementBase CloneElement() {
		return CloneBodyProperties();
	}
}

}
