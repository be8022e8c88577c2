/*
 * Reads and writes the character-level text properties element of DrawingML. The reading
 * constructor takes each attribute from an XmlReader and sets a matching Specified flag when one
 * is present. It then walks the child elements and builds a typed object for each known one from
 * its own ReadSubtree reader. Fill, effect, underline-line and underline-fill children are choices
 * tracked by four kind fields, and the writers emit only the child whose kind matches.
 * WriteAttributes and WriteChildren serialize in a fixed order, and CopyProperties duplicates the
 * whole state, flags and kinds included, for CloneElement.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using HyperlinkProperties = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HyperlinkElement;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class TextCharacterProperties : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase
	{
		/// <summary>
		/// Parameterless constructor used by CopyProperties; it reads nothing, so every Specified
		/// flag starts at its field default until the copy sets it.
		/// </summary>
		public TextCharacterProperties() : base()
		{
		}
		/// <summary>
		/// The reader must be positioned on this element's start tag, because attributes are read
		/// with GetAttribute before the loop below advances the reader into the content.
		/// </summary>
		public TextCharacterProperties(XmlReader reader) : base(reader)
		{
			// Each attribute is read the same way: a missing attribute (null) and an empty value
			// are both ignored, so neither the field nor its Specified flag changes.
			string value = reader.GetAttribute("dirty", "");
			if (value != null && value.Length > 0)
			{
				dirty = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				dirtySpecified = true;
			}
			value = reader.GetAttribute("err", "");
			if (value != null && value.Length > 0)
			{
				err = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				errSpecified = true;
			}
			value = reader.GetAttribute("smtClean", "");
			if (value != null && value.Length > 0)
			{
				smtClean = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				smtCleanSpecified = true;
			}
			value = reader.GetAttribute("smtId", "");
			if (value != null && value.Length > 0)
			{
				// Convert.ToUInt32 with the invariant culture throws FormatException for
				// non-numeric text such as "abc" and OverflowException for negative or too large
				// values, so bad input stops construction rather than being skipped.
				smtId = System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);
				smtIdSpecified = true;
			}
			value = reader.GetAttribute("kumimoji", "");
			if (value != null && value.Length > 0)
			{
				kumimoji = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				kumimojiSpecified = true;
			}
			value = reader.GetAttribute("lang", "");
			if (value != null && value.Length > 0)
			{
				// Convert.ToString on a string returns the same text, so lang keeps the attribute
				// value exactly as written.
				lang = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				langSpecified = true;
			}
			value = reader.GetAttribute("altLang", "");
			if (value != null && value.Length > 0)
			{
				altLang = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				altLangSpecified = true;
			}
			value = reader.GetAttribute("sz", "");
			if (value != null && value.Length > 0)
			{
				// sz is parsed as a signed Int32 with the invariant culture; for example "1800"
				// becomes 1800, and text that is not a whole number throws.
				sz = System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
				szSpecified = true;
			}
			value = reader.GetAttribute("b", "");
			if (value != null && value.Length > 0)
			{
				bold = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				boldSpecified = true;
			}
			value = reader.GetAttribute("i", "");
			if (value != null && value.Length > 0)
			{
				italic = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				italicSpecified = true;
			}
			value = reader.GetAttribute("u", "");
			if (value != null && value.Length > 0)
			{
				// The underline, strike and cap values go through their own parsers rather than
				// Convert, because they are enumerated values and not numbers.
				underline = UnderlineValueParser.Parse(value);
				underlineSpecified = true;
			}
			value = reader.GetAttribute("strike", "");
			if (value != null && value.Length > 0)
			{
				strike = StrikeValueParser.Parse(value);
				strikeSpecified = true;
			}
			value = reader.GetAttribute("kern", "");
			if (value != null && value.Length > 0)
			{
				kern = System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
				kernSpecified = true;
			}
			value = reader.GetAttribute("cap", "");
			if (value != null && value.Length > 0)
			{
				cap = CapValueParser.Parse(value);
				capSpecified = true;
			}
			value = reader.GetAttribute("spc", "");
			if (value != null && value.Length > 0)
			{
				// spc and baseline are kept as raw strings, so whatever text the file holds is
				// written back unchanged by WriteAttributes.
				spc = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				spcSpecified = true;
			}
			value = reader.GetAttribute("normalizeH", "");
			if (value != null && value.Length > 0)
			{
				normalizeH = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				normalizeHSpecified = true;
			}
			value = reader.GetAttribute("baseline", "");
			if (value != null && value.Length > 0)
			{
				baseline = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				baselineSpecified = true;
			}
			value = reader.GetAttribute("noProof", "");
			if (value != null && value.Length > 0)
			{
				noProof = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
				noProofSpecified = true;
			}
			value = reader.GetAttribute("bmk", "");
			if (value != null && value.Length > 0)
			{
				bmk = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
				bmkSpecified = true;
			}
			// skipped records whether the last step already moved the reader with Skip. Skip
			// leaves the reader on the next sibling, so calling Read again would step past that
			// sibling without examining it.
			bool skipped = false;
			// The loop consumes everything the reader exposes. When the reader is a subtree
			// reader, as this constructor creates for its own children, this ends at the close of
			// the element.
			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;
				// Text, whitespace, comments and end tags are passed over; only start tags are
				// matched below.
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// ProcessElement is offered each element first. A true result means the whole
				// element is skipped here and the name checks below never see it.
				skipped = this.ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
					continue;
				}
				if (reader.LocalName == "ln")
				{
					// Each known child is handed its own subtree reader, which is first advanced
					// onto the child's start tag so the child constructor can read its attributes.
					// When a subtree reader is closed, XmlReader leaves the outer reader on the
					// child's end tag, and the next Read continues from there.
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					ln = new LineProperties(subtree);
				}
				else if (reader.LocalName == "noFill")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					noFill = new IgnoredElement(subtree);
					// The fill children form a choice. fillKind records the last fill seen, so for
					// solidFill followed by gradFill both fields are set, fillKind ends as
					// GradientFill, and only gradFill is written later.
					fillKind = FillKind.NoFill;
				}
				else if (reader.LocalName == "solidFill")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					solidFill = new ColorChoice(subtree);
					fillKind = FillKind.SolidFill;
				}
				else if (reader.LocalName == "gradFill")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					gradFill = new GradientFill(subtree);
					fillKind = FillKind.GradientFill;
				}
				else if (reader.LocalName == "blipFill")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					blipFill = new BlipFill2(subtree);
					fillKind = FillKind.BlipFill;
				}
				else if (reader.LocalName == "pattFill")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					pattFill = new PatternFill(subtree);
					fillKind = FillKind.PatternFill;
				}
				else if (reader.LocalName == "grpFill")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					grpFill = new NoFill(subtree);
					fillKind = FillKind.GroupFill;
				}
				else if (reader.LocalName == "effectLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					effectLst = new EffectList(subtree);
					// effectLst and effectDag follow the same rule through effectKind: the later
					// of the two decides which one is written.
					effectKind = EffectKind.EffectList;
				}
				else if (reader.LocalName == "effectDag")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					effectDag = new Blip2(subtree);
					effectKind = EffectKind.EffectDag;
				}
				else if (reader.LocalName == "highlight")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					// Non-choice children such as highlight, the fonts and the hyperlinks are
					// simply overwritten when the same element name appears twice, so the last
					// occurrence wins.
					highlight = new ColorChoice2(subtree);
				}
				else if (reader.LocalName == "uLnTx")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					uLnTx = new FillStubB(subtree);
					// The underline line and underline fill are two separate choices. A uLnTx
					// followed by a uLn leaves underlineLineKind as Line, while the uFillTx or
					// uFill choice is unaffected.
					underlineLineKind = UnderlineLineKind.FollowText;
				}
				else if (reader.LocalName == "uLn")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					uLn = new LineProperties(subtree);
					underlineLineKind = UnderlineLineKind.Line;
				}
				else if (reader.LocalName == "uFillTx")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					uFillTx = new FillStubC(subtree);
					underlineFillKind = UnderlineFillKind.FollowText;
				}
				else if (reader.LocalName == "uFill")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					uFill = new FillProperties(subtree);
					underlineFillKind = UnderlineFillKind.Fill;
				}
				else if (reader.LocalName == "latin")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					latin = new TextFont(subtree);
				}
				else if (reader.LocalName == "ea")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					ea = new TextFont(subtree);
				}
				else if (reader.LocalName == "cs")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					cs = new TextFont(subtree);
				}
				else if (reader.LocalName == "sym")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					sym = new TextFont(subtree);
				}
				else if (reader.LocalName == "hlinkClick")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					hlinkClick = new HyperlinkProperties(subtree);
				}
				else if (reader.LocalName == "hlinkMouseOver")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					hlinkMouseOver = new HyperlinkProperties(subtree);
				}
				else if (reader.LocalName == "rtl")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					rtl = new ValueElement(subtree);
				}
				else if (reader.LocalName == "extLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					extLst = new ExtensionList2(subtree);
				}
			}
		}
		/// <summary>
		/// Restores the four attributes that have defaults to their default values: dirty and
		/// smtClean true, err false, smtId 0. For the other optional attributes only the Specified
		/// flags are cleared, so their old values remain stored but WriteAttributes no longer
		/// writes them.
		/// </summary>
		protected override void ResetState()
		{
			dirty = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
			err = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
			smtClean = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
			// The default of 0 parsed here must stay equal to the value WriteAttributes compares
			// smtId against, or a reset instance would start writing smtId.
			smtId = System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture);
			kumimojiSpecified = false;
			langSpecified = false;
			altLangSpecified = false;
			szSpecified = false;
			boldSpecified = false;
			italicSpecified = false;
			underlineSpecified = false;
			strikeSpecified = false;
			kernSpecified = false;
			capSpecified = false;
			spcSpecified = false;
			normalizeHSpecified = false;
			baselineSpecified = false;
			noProofSpecified = false;
			bmkSpecified = false;
		}
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		/// <summary>
		/// Both WriteElement overloads pass the DrawingML main namespace URI to WriteElementCore;
		/// this overload also forwards the declareNamespaces flag.
		/// </summary>
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		/// <summary>
		/// Attributes are written in a fixed order, whatever order they had in the source. The four
		/// defaulted ones are written when their value differs from the default or when they were
		/// explicitly given; every other attribute is written only when its Specified flag is set.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// For example, dirty parsed from "false" differs from the default true and is written
			// even without its flag. dirty="true" read from a file is also written, because its
			// flag was set when it was read.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(dirty, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || dirtySpecified)
			{
				writer.Write(" dirty=\"");
				ElementBase.WriteValue(writer, dirty);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(err, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || errSpecified)
			{
				writer.Write(" err=\"");
				ElementBase.WriteValue(writer, err);
				writer.Write("\"");
			}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(smtClean, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || smtCleanSpecified)
			{
				writer.Write(" smtClean=\"");
				ElementBase.WriteValue(writer, smtClean);
				writer.Write("\"");
			}
			// smtId is compared as a number: an unspecified smtId of 0 is omitted, and 5 is
			// written as smtId="5".
			if (smtId != System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture) || smtIdSpecified)
			{
				writer.Write(" smtId=\"");
				ElementBase.WriteValue(writer, smtId);
				writer.Write("\"");
			}
			if (kumimojiSpecified)
			{
				writer.Write(" kumimoji=\"");
				ElementBase.WriteValue(writer, kumimoji);
				writer.Write("\"");
			}
			if (langSpecified)
			{
				writer.Write(" lang=\"");
				ElementBase.WriteValue(writer, lang);
				writer.Write("\"");
			}
			if (altLangSpecified)
			{
				writer.Write(" altLang=\"");
				ElementBase.WriteValue(writer, altLang);
				writer.Write("\"");
			}
			if (szSpecified)
			{
				writer.Write(" sz=\"");
				ElementBase.WriteValue(writer, sz);
				writer.Write("\"");
			}
			if (boldSpecified)
			{
				writer.Write(" b=\"");
				ElementBase.WriteValue(writer, bold);
				writer.Write("\"");
			}
			if (italicSpecified)
			{
				writer.Write(" i=\"");
				ElementBase.WriteValue(writer, italic);
				writer.Write("\"");
			}
			if (underlineSpecified)
			{
				writer.Write(" u=\"");
				ElementBase.WriteValue(writer, underline);
				writer.Write("\"");
			}
			if (strikeSpecified)
			{
				writer.Write(" strike=\"");
				ElementBase.WriteValue(writer, strike);
				writer.Write("\"");
			}
			if (kernSpecified)
			{
				writer.Write(" kern=\"");
				ElementBase.WriteValue(writer, kern);
				writer.Write("\"");
			}
			if (capSpecified)
			{
				writer.Write(" cap=\"");
				ElementBase.WriteValue(writer, cap);
				writer.Write("\"");
			}
			if (spcSpecified)
			{
				writer.Write(" spc=\"");
				ElementBase.WriteValue(writer, spc);
				writer.Write("\"");
			}
			if (normalizeHSpecified)
			{
				writer.Write(" normalizeH=\"");
				ElementBase.WriteValue(writer, normalizeH);
				writer.Write("\"");
			}
			if (baselineSpecified)
			{
				writer.Write(" baseline=\"");
				ElementBase.WriteValue(writer, baseline);
				writer.Write("\"");
			}
			if (noProofSpecified)
			{
				writer.Write(" noProof=\"");
				ElementBase.WriteValue(writer, noProof);
				writer.Write("\"");
			}
			if (bmkSpecified)
			{
				writer.Write(" bmk=\"");
				ElementBase.WriteValue(writer, bmk);
				writer.Write("\"");
			}
		}
		/// <summary>
		/// Children are emitted in this fixed sequence no matter what order they were read in. Each
		/// helper writes a newline before its child, so the output holds line breaks between
		/// children.
		/// </summary>
		public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteLnElement(writer, context);
			this.WriteNoFill(writer, context);
			this.WriteSolidFill(writer, context);
			this.WriteGradFill(writer, context);
			this.WriteBlipFill(writer, context);
			this.WritePattFill(writer, context);
			this.WriteGrpFill(writer, context);
			this.WriteEffectLst(writer, context);
			this.WriteEffectDag(writer, context);
			this.WriteHighlight(writer, context);
			this.WriteULnTx(writer, context);
			this.WriteULn(writer, context);
			this.WriteUFillTx(writer, context);
			this.WriteUFill(writer, context);
			this.WriteLatin(writer, context);
			this.WriteEa(writer, context);
			this.WriteCs(writer, context);
			this.WriteSym(writer, context);
			this.WriteHlinkClick(writer, context);
			this.WriteHlinkMouseOver(writer, context);
			this.WriteRtl(writer, context);
			this.WriteExtLst(writer, context);
		}
		/// <summary>
		/// This helper writes its newline even when ln is null, so an element with no line still
		/// gets a blank line at this position; highlight, the four fonts, both hyperlinks, rtl and
		/// extLst behave the same way.
		/// </summary>
		public void WriteLnElement(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (ln != null)
			{
				ln.Write(writer, "ln", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		/// <summary>
		/// The fill helpers write nothing, not even the newline, unless fillKind selects them, so
		/// at most one of the six fill children is emitted.
		/// </summary>
		public void WriteNoFill(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (fillKind == FillKind.NoFill)
			{
				writer.Write("\n");
				// If fillKind matches but the field is null, only the newline is written.
				if (noFill != null)
				{
					noFill.Write(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteSolidFill(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (fillKind == FillKind.SolidFill)
			{
				writer.Write("\n");
				if (solidFill != null)
				{
					solidFill.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteGradFill(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (fillKind == FillKind.GradientFill)
			{
				writer.Write("\n");
				if (gradFill != null)
				{
					gradFill.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteBlipFill(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (fillKind == FillKind.BlipFill)
			{
				writer.Write("\n");
				if (blipFill != null)
				{
					blipFill.Write(writer, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WritePattFill(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (fillKind == FillKind.PatternFill)
			{
				writer.Write("\n");
				if (pattFill != null)
				{
					pattFill.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteGrpFill(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (fillKind == FillKind.GroupFill)
			{
				writer.Write("\n");
				if (grpFill != null)
				{
					grpFill.Write(writer, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		/// <summary>
		/// effectLst and effectDag are gated on effectKind the same way, so at most one effect
		/// child is written.
		/// </summary>
		public void WriteEffectLst(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (effectKind == EffectKind.EffectList)
			{
				writer.Write("\n");
				if (effectLst != null)
				{
					effectLst.Write(writer, "effectLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteEffectDag(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (effectKind == EffectKind.EffectDag)
			{
				writer.Write("\n");
				if (effectDag != null)
				{
					effectDag.Write(writer, "effectDag", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteHighlight(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (highlight != null)
			{
				highlight.Write(writer, "highlight", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		/// <summary>
		/// uLnTx and uLn are exclusive through underlineLineKind, and uFillTx and uFill through
		/// underlineFillKind. One child from each pair can still be written, so both an underline
		/// line and an underline fill may appear.
		/// </summary>
		public void WriteULnTx(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (underlineLineKind == UnderlineLineKind.FollowText)
			{
				writer.Write("\n");
				if (uLnTx != null)
				{
					uLnTx.Write(writer, "uLnTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteULn(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (underlineLineKind == UnderlineLineKind.Line)
			{
				writer.Write("\n");
				if (uLn != null)
				{
					uLn.Write(writer, "uLn", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteUFillTx(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (underlineFillKind == UnderlineFillKind.FollowText)
			{
				writer.Write("\n");
				if (uFillTx != null)
				{
					uFillTx.Write(writer, "uFillTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteUFill(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			if (underlineFillKind == UnderlineFillKind.Fill)
			{
				writer.Write("\n");
				if (uFill != null)
				{
					uFill.Write(writer, "uFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}
		public void WriteLatin(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (latin != null)
			{
				latin.Write(writer, "latin", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteEa(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (ea != null)
			{
				ea.Write(writer, "ea", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteCs(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (cs != null)
			{
				cs.Write(writer, "cs", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteSym(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (sym != null)
			{
				sym.Write(writer, "sym", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteHlinkClick(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (hlinkClick != null)
			{
				hlinkClick.Write(writer, "hlinkClick", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteHlinkMouseOver(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (hlinkMouseOver != null)
			{
				hlinkMouseOver.Write(writer, "hlinkMouseOver", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteRtl(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (rtl != null)
			{
				rtl.Write(writer, "rtl", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteExtLst(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			writer.Write("\n");
			if (extLst != null)
			{
				extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		/// <summary>
		/// Builds a fresh instance with the parameterless constructor and copies attribute values,
		/// Specified flags, children and the four kind fields, so the copy serializes the same way
		/// as the source.
		/// </summary>
		public TextCharacterProperties CopyProperties()
		{
			TextCharacterProperties copy = new TextCharacterProperties();
			// The four defaulted attributes are copied together with their flags, because
			// WriteAttributes can write them even when the flags are false.
			copy.dirty = dirty;
			copy.dirtySpecified = dirtySpecified;
			copy.err = err;
			copy.errSpecified = errSpecified;
			copy.smtClean = smtClean;
			copy.smtCleanSpecified = smtCleanSpecified;
			copy.smtId = smtId;
			copy.smtIdSpecified = smtIdSpecified;
			// The optional attributes are copied only when specified; otherwise the copy keeps the
			// values the new instance starts with, which WriteAttributes ignores while the flags
			// stay false.
			if (kumimojiSpecified)
			{
				copy.kumimojiSpecified = true;
				copy.kumimoji = kumimoji;
			}
			if (langSpecified)
			{
				copy.langSpecified = true;
				copy.lang = lang;
			}
			if (altLangSpecified)
			{
				copy.altLangSpecified = true;
				copy.altLang = altLang;
			}
			if (szSpecified)
			{
				copy.szSpecified = true;
				copy.sz = sz;
			}
			if (boldSpecified)
			{
				copy.boldSpecified = true;
				copy.bold = bold;
			}
			if (italicSpecified)
			{
				copy.italicSpecified = true;
				copy.italic = italic;
			}
			if (underlineSpecified)
			{
				copy.underlineSpecified = true;
				copy.underline = underline;
			}
			if (strikeSpecified)
			{
				copy.strikeSpecified = true;
				copy.strike = strike;
			}
			if (kernSpecified)
			{
				copy.kernSpecified = true;
				copy.kern = kern;
			}
			if (capSpecified)
			{
				copy.capSpecified = true;
				copy.cap = cap;
			}
			if (spcSpecified)
			{
				copy.spcSpecified = true;
				copy.spc = spc;
			}
			if (normalizeHSpecified)
			{
				copy.normalizeHSpecified = true;
				copy.normalizeH = normalizeH;
			}
			if (baselineSpecified)
			{
				copy.baselineSpecified = true;
				copy.baseline = baseline;
			}
			if (noProofSpecified)
			{
				copy.noProofSpecified = true;
				copy.noProof = noProof;
			}
			if (bmkSpecified)
			{
				copy.bmkSpecified = true;
				copy.bmk = bmk;
			}
			// Each child is copied through that type's own copy method, and a null child stays
			// null. Children left over from earlier choices, such as a solidFill replaced by a
			// later gradFill, are copied as well.
			copy.ln = ln == null ? null : ln.DeepCopy();
			copy.noFill = noFill == null ? null : noFill.Copy();
			copy.solidFill = solidFill == null ? null : solidFill.DeepCopy();
			copy.gradFill = gradFill == null ? null : gradFill.DeepCopy();
			copy.blipFill = blipFill == null ? null : blipFill.Clone();
			copy.pattFill = pattFill == null ? null : pattFill.Clone();
			copy.grpFill = grpFill == null ? null : grpFill.Create();
			copy.effectLst = effectLst == null ? null : effectLst.CopyEffects();
			copy.effectDag = effectDag == null ? null : effectDag.CloneBlip();
			copy.highlight = highlight == null ? null : highlight.Duplicate();
			copy.uLnTx = uLnTx == null ? null : uLnTx.CreateCopy();
			copy.uLn = uLn == null ? null : uLn.DeepCopy();
			copy.uFillTx = uFillTx == null ? null : uFillTx.CreateCopy();
			copy.uFill = uFill == null ? null : uFill.Clone();
			copy.latin = latin == null ? null : latin.Copy();
			copy.ea = ea == null ? null : ea.Copy();
			copy.cs = cs == null ? null : cs.Copy();
			copy.sym = sym == null ? null : sym.Copy();
			copy.hlinkClick = hlinkClick == null ? null : hlinkClick.Clone();
			copy.hlinkMouseOver = hlinkMouseOver == null ? null : hlinkMouseOver.Clone();
			copy.rtl = rtl == null ? null : rtl.CloneValue();
			copy.extLst = extLst == null ? null : extLst.Clone();
			// The kind fields are copied last; without them the copy's fill, effect and underline
			// writers would select nothing, or whatever the new instance defaults to.
			copy.fillKind = fillKind;
			copy.effectKind = effectKind;
			copy.underlineLineKind = underlineLineKind;
			copy.underlineFillKind = underlineFillKind;
			return copy;
		}
		/// <summary>
		/// Returns the result of CopyProperties, so callers holding an ElementBase get the same
		/// copy as callers of the typed method.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return CopyProperties();
		}
	}
}
