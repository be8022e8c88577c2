/*
 * Holds a DrawingML fill that is one of six kinds, tracked by a fill kind tag, and writes it back
 * out as XML. The reader constructor walks the element's children and builds the matching child
 * object from a reader scoped to that element. Each fill child it finds replaces the tag. DeepCopy
 * copies each child that is present plus the tag. On output, WriteChildren calls all six writers
 * in a fixed order, but each writer returns early unless the tag names its kind, so at most one
 * child element is emitted.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using GroupFill = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill;
/// <summary>
/// Fill properties holding one of noFill, solidFill, gradFill, blipFill, pattFill or grpFill.
/// </summary>
internal partial class FillProperties : ElementBase, IElementWriter, ICopyable {
	/// <summary>
	/// Values match the order of the six writers in WriteChildren. Because NoFill is 0, a field
	/// that is never assigned reads as NoFill.
	/// </summary>
	internal enum FillKind {
		NoFill = 0,
		SolidFill = 1,
		GradientFill = 2,
		BlipFill = 3,
		PatternFill = 4,
		GroupFill = 5
	}
	// Fields
	internal NoFill noFill;
	/// <summary>
	/// Parsed from a solidFill element and written back under that name.
	/// </summary>
	internal ColorChoice3 solidFill;
	internal GradientFillProperties gradientFill;
	internal BlipFillProperties blipFill;
	internal PatternFill patternFill;
	/// <summary>
	/// GroupFill is an alias for NoFill, so a grpFill element is parsed and stored with the NoFill
	/// type but written under the name grpFill.
	/// </summary>
	internal GroupFill groupFill;
	/// <summary>
	/// Only the child whose kind equals this tag is written. The other fields may still hold
	/// objects from earlier elements, but they are ignored on output.
	/// </summary>
	internal FillKind fillKind;
	// Constructors
	/// <summary>
	/// Initializes an instance of the <see cref="FillProperties"/> class.
	/// </summary>
	public FillProperties() {
	}
	/// <summary>
	/// Initializes an instance of the <see cref="FillProperties"/> class.
	/// </summary>
	public FillProperties(XmlReader reader) : base( reader ) {
		XmlReader current = reader;
		// Set when an element was skipped. XmlReader.Skip already moves to the next node, so the
		// following pass must not call Read again, or that node would be lost.
		bool skipped = false;
		while ( !current.EOF ) {
			if ( !skipped ) {
				current.Read();
			}
			skipped = false;
			if ( current.NodeType != XmlNodeType.Element ) {
				continue;
			}
			// The base class decides whether to consume the element. When it returns true, the
			// whole element subtree is skipped and the name checks below are bypassed.
			skipped = ProcessElement( current );
			if ( skipped ) {
				current.Skip();
				continue;
			}
			// Names are compared by LocalName only, so any prefix is accepted. Elements with other
			// names fall through, and the loop reads on into their content.
			if ( current.LocalName == "noFill" ) {
				XmlReader subtree = current.ReadSubtree();
				// ReadSubtree returns a reader that starts before the element. One Read puts it on
				// the element's start tag, which the child constructor expects.
				subtree.Read();
				noFill  = new NoFill( subtree );
				// If several fill elements appear, each overwrites the tag. For example, solidFill
				// followed by gradFill leaves GradientFill, and only the gradient is written.
				fillKind  = FillKind.NoFill;
			}
			else if ( current.LocalName == "solidFill" ) {
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				solidFill  = new ColorChoice3( subtree );
				fillKind  = FillKind.SolidFill;
			}
			else if ( current.LocalName == "gradFill" ) {
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				gradientFill  = new GradientFillProperties( subtree );
				fillKind  = FillKind.GradientFill;
			}
			else if ( current.LocalName == "blipFill" ) {
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				blipFill  = new BlipFillProperties( subtree );
				fillKind  = FillKind.BlipFill;
			}
			else if ( current.LocalName == "pattFill" ) {
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				patternFill  = new PatternFill( subtree );
				fillKind  = FillKind.PatternFill;
			}
			else if ( current.LocalName == "grpFill" ) {
				XmlReader subtree = current.ReadSubtree();
				subtree.Read();
				groupFill  = new GroupFill( subtree );
				fillKind  = FillKind.GroupFill;
			}
		}
	}
	protected override void ResetState() {
	}
	protected override void InitializeState() {
	}
	protected override void ClearState() {
	}
	public override ElementBase CloneElement() { return DeepCopy (); }
	ICopyable ICopyable.Copy() { return DeepCopy (); }
	/// <summary>
	/// A null child stays null in the copy, and each present child is copied with its own copy
	/// method. The tag is copied too, so the copy writes the same element as the source.
	/// </summary>
	public FillProperties DeepCopy() {
		FillProperties copy = new FillProperties();
		copy.noFill  = noFill  == null ? null : noFill .DeepCopy ();
		copy.solidFill  = solidFill  == null ? null : solidFill .CloneChoice ();
		copy.gradientFill  = gradientFill  == null ? null : gradientFill .CloneProperties ();
		copy.blipFill  = blipFill  == null ? null : blipFill .Duplicate ();
		copy.patternFill  = patternFill  == null ? null : patternFill .DeepCopy ();
		copy.groupFill  = groupFill  == null ? null : groupFill .Create ();
		copy.fillKind  = fillKind ;
		return copy ;
	}
	public override void WriteElement(System.IO.TextWriter writer , string name , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
		WriteElementCore(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main", context,declareNamespaces);
	}
	void IElementWriter.WriteElement(System.IO.TextWriter writer , string name , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag) { WriteElement(writer,name,context,flag); }
	public override void WriteElement(System.IO.TextWriter writer , string name , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		Write(writer,name,"http://schemas.openxmlformats.org/drawingml/2006/main", context);
	}
	void IElementWriter.WriteElement(System.IO.TextWriter writer , string name , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { WriteElement(writer,name,context); }
	public override void WriteAttributes(System.IO.TextWriter writer) {
	}
	void IElementWriter.WriteAttributes(System.IO.TextWriter writer) { WriteAttributes(writer); }
	/// <summary>
	/// The order of these calls does not change the output, because the fill kind tag lets only one
	/// of them write anything.
	/// </summary>
	public override void WriteChildren(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		this.WriteNoFill(writer,context);
		this.WriteSolidFill(writer,context);
		this.WriteGradientFill(writer,context);
		this.WriteBlipFill(writer,context);
		this.WritePatternFill(writer,context);
		this.WriteGroupFill(writer,context);
	}
	void IElementWriter.WriteChildren(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { WriteChildren(writer,context); }
	public void WriteNoFill(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		if ( fillKind != FillKind.NoFill ) {
			return;
		}
		// A newline is written whenever the kind matches, even if the child is null. For example,
		// a default-constructed instance has kind NoFill and a null noFill, so it writes only this
		// newline.
		writer.Write("\n");
		// A missing child produces no element, so no exception occurs.
		if ( noFill != null ) {
			noFill.Write(writer,"noFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
		}
	}
	public void WriteSolidFill(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		if ( fillKind != FillKind.SolidFill ) {
			return;
		}
		writer.Write("\n");
		if ( solidFill != null ) {
			solidFill.Write(writer,"solidFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
		}
	}
	public void WriteGradientFill(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		if ( fillKind != FillKind.GradientFill ) {
			return;
		}
		writer.Write("\n");
		if ( gradientFill != null ) {
			gradientFill.Write(writer,"gradFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
		}
	}
	public void WriteBlipFill(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		if ( fillKind != FillKind.BlipFill ) {
			return;
		}
		writer.Write("\n");
		if ( blipFill != null ) {
			blipFill.Write(writer,"blipFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
		}
	}
	public void WritePatternFill(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		if ( fillKind != FillKind.PatternFill ) {
			return;
		}
		writer.Write("\n");
		if ( patternFill != null ) {
			patternFill.Write(writer,"pattFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
		}
	}
	public void WriteGroupFill(System.IO.TextWriter writer , RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
		if ( fillKind != FillKind.GroupFill ) {
			return;
		}
		writer.Write("\n");
		if ( groupFill != null ) {
			groupFill.Write(writer,"grpFill","http://schemas.openxmlformats.org/drawingml/2006/main",context);
		}
	}
}
}
