/*
 * Reads a DrawingML line-properties element from an XmlReader into fields, writes it back out as
 * XML text, and makes deep copies of it. The constructor reads four optional attributes, setting a
 * presence flag for each one found. It then walks the child elements, builds one object for each
 * recognised name, and records in fillKind, dashKind and joinKind which fill, dash and join
 * alternative was read last. When writing, an attribute is emitted only if its flag is set, and
 * each choice group writes only the member that matches its recorded kind. CreateCopy carries over
 * the flags, the kinds and cloned children, so a copy writes the same output.
 */
using System;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
		internal partial class LineProperties : ElementBase, ILeafElement, IElementWriter
		{
			/// <summary>
			/// Leaves every presence flag false and every child null; CreateCopy relies on this and
			/// then fills in only what the source has.
			/// </summary>
			public LineProperties() {
			}
			/// <summary>
			/// Attributes are read from the reader's current element before the loop below moves
			/// past it.
			/// </summary>
			public LineProperties(System.Xml.XmlReader r) : base(r) {
#region Attribute 
				string val;
                    // A missing or empty attribute leaves the field at its default and the flag
                    // false, so WriteAttributes omits it. A value that is not an integer makes
                    // Convert.ToInt32 throw a FormatException, and one outside the int range
                    // throws an OverflowException; InvariantCulture keeps the parsing independent
                    // of the machine's locale.
                    val = r.GetAttribute("w", "");
				if(val != null && val.Length > 0) {
					width = Convert.ToInt32(val, System.Globalization.CultureInfo.InvariantCulture);
					hasValue_width = true;
				}
                    val = r.GetAttribute("cap", "");
				if(val != null && val.Length > 0) {
					cap = CapParser.Parse(val);
					hasValue_cap = true;
				}
                    val = r.GetAttribute("cmpd", "");
				if(val != null && val.Length > 0) {
					compound = CompoundParser.Parse(val);
					hasValue_compound = true;
				}
                    val = r.GetAttribute("algn", "");
				if(val != null && val.Length > 0) {
					alignment = PenAlignmentParser.Parse(val);
					hasValue_alignment = true;
				}
#endregion
			// Records whether r.Skip() has already moved the reader onto the next node. Without
			// this flag, the Read at the top of the loop would step over the sibling that follows
			// a skipped element.
			bool skipped = false;
			// The loop stops only at r.EOF, so it relies on r being limited to this element, as
			// the subtree readers handed to the child constructors below are.
			while(!r.EOF) {
				if(!skipped) {
					r.Read();
				}
				skipped = false;
				// Only element nodes are dispatched; text, whitespace, comments and end tags are
				// passed over.
				if(r.NodeType != System.Xml.XmlNodeType.Element) {
					continue;
				}
				// When ProcessElement returns true, the whole element is skipped and skipped stays
				// true, so the next pass does not Read again.
				skipped = ProcessElement(r);
				if(skipped) {
					r.Skip();
					continue;
				}
#region Elements
				switch(r.LocalName)
				{
case "noFill" : {
// Gives the child a reader limited to its own subtree; the Read places it on the child's start
// element before the child's constructor reads attributes.
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
noFill = new NoFill(gen_r);
// If several fill elements appear, the last one decides fillKind and is the only one written back.
// The earlier objects stay in their fields, and CreateCopy still clones them.
fillKind = FillKind.NoFill;}
break;
case "solidFill" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
solidFill = new ColorChoice3(gen_r);
fillKind = FillKind.SolidFill;}
break;
case "gradFill" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
gradFill = new GradientFillProperties(gen_r);
fillKind = FillKind.GradientFill;}
break;
case "pattFill" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
pattFill = new PatternFill(gen_r);
fillKind = FillKind.PatternFill;}
break;
case "prstDash" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
prstDash = new ValueElement3(gen_r);
// Dash kinds follow the same last-wins rule as fills.
dashKind = DashKind.PresetDash;}
break;
case "custDash" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
custDash = new CustomDash(gen_r);
dashKind = DashKind.CustomDash;}
break;
case "round" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
round = new RoundJoin(gen_r);
// Join kinds also follow the last-wins rule; for example, round followed by miter leaves joinKind
// as Miter.
joinKind = JoinKind.Round;}
break;
case "bevel" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
bevel = new BevelJoin(gen_r);
joinKind = JoinKind.Bevel;}
break;
case "miter" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
miter = new MiterJoin(gen_r);
joinKind = JoinKind.Miter;}
break;
case "headEnd" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
// headEnd, tailEnd and extLst set no kind; they are written whenever they are non-null.
headEnd = new LineEndProperties(gen_r);}
break;
case "tailEnd" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
tailEnd = new LineEndProperties(gen_r);}
break;
case "extLst" : {
System.Xml.XmlReader gen_r = r.ReadSubtree();
gen_r.Read();
extLst = new ExtensionList2(gen_r);}
break;
					// Elements with unrecognised names are not stored.
					default:
					break;
				}
#endregion
			}
			}

		/// <summary>
		/// Clears only the attribute presence flags, so later writes omit those attributes. The
		/// children and the fill, dash and join kinds are left untouched.
		/// </summary>
		protected override void ResetState() {
			hasValue_width = false;
			hasValue_cap = false;
			hasValue_compound = false;
			hasValue_alignment = false;
		}

		protected override void InitializeState() {
		}

		protected override void ClearState() {
		}

		/// <summary>
		/// Both overloads pass the DrawingML main namespace to the base overloads that take a
		/// namespace.
		/// </summary>
		public override void WriteElement(System.IO.TextWriter w, string name, WriteContext parent, bool isRoot) {
			WriteElement(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parent, isRoot);
		}
		public override void WriteElement(System.IO.TextWriter w, string name, WriteContext parent) {
			WriteElement(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
		}
			
		/// <summary>
		/// Write the attributes to the TextWriter
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter w)
		{
			// Attributes are written in the fixed order w, cap, cmpd, algn. For example, a width
			// of 12700 with its flag set produces w="12700" wrapped in quotes, with a leading
			// space.
			if(hasValue_width) {
w.Write(" w=\"");
ElementBase.WriteValue(w, (object)width);
w.Write("\"");
			}
			if(hasValue_cap) {
w.Write(" cap=\"");
ElementBase.WriteValue(w, (object)cap);
w.Write("\"");
			}
			if(hasValue_compound) {
w.Write(" cmpd=\"");
ElementBase.WriteValue(w, (object)compound);
w.Write("\"");
			}
			if(hasValue_alignment) {
w.Write(" algn=\"");
ElementBase.WriteValue(w, (object)alignment);
w.Write("\"");
			}
		}
		void IElementWriter.WriteAttributes(System.IO.TextWriter w) {
			WriteAttributes(w);
		}
		/// <summary>
		/// Write the elements in order to the TextWriter 
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter w, WriteContext parent) {
			// The order is fixed: fills, dashes, joins, headEnd, tailEnd, extLst. Each choice
			// writer returns unless its kind matches, so at most one fill, one dash and one join
			// are written.
			WriteNoFill(w, parent);
			WriteSolidFill(w, parent);
			WriteGradientFill(w, parent);
			WritePatternFill(w, parent);
			WritePresetDash(w, parent);
			WriteCustomDash(w, parent);
			WriteRoundJoin(w, parent);
			WriteBevelJoin(w, parent);
			WriteMiterJoin(w, parent);
			WriteHeadEnd(w, parent);
			WriteTailEnd(w, parent);
			WriteExtLst(w, parent);
		}
		void IElementWriter.WriteChildren(System.IO.TextWriter w , WriteContext parent) {
			WriteChildren(w, parent);
		}
		/// <summary>
		/// Writes the noFill element to the TextWriter
		/// </summary>
		public void WriteNoFill(System.IO.TextWriter w, WriteContext parent)
		{
			// Writes a newline only when the kind matches. If the kind matches but the object is
			// null, the newline is the only output.
			if(fillKind != FillKind.NoFill) {
				return;
			}
w.Write("\n");
			if(noFill != null) {
noFill.WriteTo(w, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the solidFill element to the TextWriter
		/// </summary>
		public void WriteSolidFill(System.IO.TextWriter w, WriteContext parent)
		{
			// Same rule as WriteNoFill, keyed on SolidFill.
			if(fillKind != FillKind.SolidFill) {
				return;
			}
w.Write("\n");
			if(solidFill != null) {
solidFill.WriteTo(w, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the gradFill element to the TextWriter
		/// </summary>
		public void WriteGradientFill(System.IO.TextWriter w, WriteContext parent)
		{
			if(fillKind != FillKind.GradientFill) {
				return;
			}
w.Write("\n");
			if(gradFill != null) {
gradFill.WriteTo(w, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the pattFill element to the TextWriter
		/// </summary>
		public void WritePatternFill(System.IO.TextWriter w, WriteContext parent)
		{
			if(fillKind != FillKind.PatternFill) {
				return;
			}
w.Write("\n");
			if(pattFill != null) {
pattFill.WriteTo(w, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the prstDash element to the TextWriter
		/// </summary>
		public void WritePresetDash(System.IO.TextWriter w, WriteContext parent)
		{
			// Dash writers use the same pattern as the fills, keyed on dashKind.
			if(dashKind != DashKind.PresetDash) {
				return;
			}
w.Write("\n");
			if(prstDash != null) {
prstDash.WriteTo(w, "prstDash", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the custDash element to the TextWriter
		/// </summary>
		public void WriteCustomDash(System.IO.TextWriter w, WriteContext parent)
		{
			if(dashKind != DashKind.CustomDash) {
				return;
			}
w.Write("\n");
			if(custDash != null) {
custDash.WriteTo(w, "custDash", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the round element to the TextWriter
		/// </summary>
		public void WriteRoundJoin(System.IO.TextWriter w, WriteContext parent)
		{
			// Join writers use the same pattern, keyed on joinKind.
			if(joinKind != JoinKind.Round) {
				return;
			}
w.Write("\n");
			if(round != null) {
round.WriteTo(w, "round", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the bevel element to the TextWriter
		/// </summary>
		public void WriteBevelJoin(System.IO.TextWriter w, WriteContext parent)
		{
			if(joinKind != JoinKind.Bevel) {
				return;
			}
w.Write("\n");
			if(bevel != null) {
bevel.WriteTo(w, "bevel", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the miter element to the TextWriter
		/// </summary>
		public void WriteMiterJoin(System.IO.TextWriter w, WriteContext parent)
		{
			if(joinKind != JoinKind.Miter) {
				return;
			}
w.Write("\n");
			if(miter != null) {
miter.WriteTo(w, "miter", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the headEnd element to the TextWriter
		/// </summary>
		public void WriteHeadEnd(System.IO.TextWriter w, WriteContext parent)
		{
// Unlike the choice writers, this writes the newline even when headEnd is null; the same holds for
// tailEnd and extLst below.
w.Write("\n");
			if(headEnd != null) {
headEnd.WriteTo(w, "headEnd", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the tailEnd element to the TextWriter
		/// </summary>
		public void WriteTailEnd(System.IO.TextWriter w, WriteContext parent)
		{
w.Write("\n");
			if(tailEnd != null) {
tailEnd.WriteTo(w, "tailEnd", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Writes the extLst element to the TextWriter
		/// </summary>
		public void WriteExtLst(System.IO.TextWriter w, WriteContext parent)
		{
w.Write("\n");
			if(extLst != null) {
extLst.WriteTo(w, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", parent);
			}
		}
		/// <summary>
		/// Each attribute is copied only when its flag is set, so the copy's flags match the
		/// source. Each child is copied through its own clone method, and a null child stays null.
		/// </summary>
		public LineProperties CreateCopy() {
		    LineProperties gen_ret = new LineProperties();
			if(hasValue_width) {
gen_ret.hasValue_width =true;
gen_ret.width =width;
			}
			if(hasValue_cap) {
gen_ret.hasValue_cap =true;
gen_ret.cap =cap;
			}
			if(hasValue_compound) {
gen_ret.hasValue_compound =true;
gen_ret.compound =compound;
			}
			if(hasValue_alignment) {
gen_ret.hasValue_alignment =true;
gen_ret.alignment =alignment;
			}
gen_ret.noFill = noFill == null ? null : noFill.CloneFill();
gen_ret.solidFill = solidFill == null ? null : solidFill.CloneChoice();
gen_ret.gradFill = gradFill == null ? null : gradFill.CloneProperties();
gen_ret.pattFill = pattFill == null ? null : pattFill.ClonePattern();
gen_ret.prstDash = prstDash == null ? null : prstDash.CloneValue();
gen_ret.custDash = custDash == null ? null : custDash.CloneDash();
gen_ret.round = round == null ? null : round.CloneRound();
gen_ret.bevel = bevel == null ? null : bevel.CloneBevel();
gen_ret.miter = miter == null ? null : miter.CloneMiter();
gen_ret.headEnd = headEnd == null ? null : headEnd.Clone();
gen_ret.tailEnd = tailEnd == null ? null : tailEnd.Clone();
gen_ret.extLst = extLst == null ? null : extLst.CloneList();
// Without copying these kinds, the copy's WriteChildren would choose alternatives by the enums'
// default values rather than by what the source read.
gen_ret.fillKind = fillKind;
gen_ret.dashKind = dashKind;
gen_ret.joinKind = joinKind;
		return gen_ret;
		}
		/// <summary>
		/// The interface clone and the base-class clone both route to CreateCopy, so all three
		/// return equal copies.
		/// </summary>
		ILeafElement ILeafElement.CloneCopy() {
			return CreateCopy();
		}
		public override ElementBase CloneElement() {
			return CreateCopy();
		}
	}
}
