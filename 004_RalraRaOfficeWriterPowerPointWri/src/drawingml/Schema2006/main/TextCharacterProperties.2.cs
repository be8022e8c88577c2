/*
 * Reads one element's attributes and child elements from an XmlReader into fields, writes them
 * back as XML text, and makes deep copies of itself. The reading constructor parses each
 * attribute, sets a has-flag for each one it finds, and then walks the child elements, building
 * each one from its own subtree reader. For the fill, effect, underline-line and underline-fill
 * groups, it also records which alternative it saw, in choice fields. WriteAttributes writes an
 * attribute when its has-flag is set, or for four attributes when the value differs from the
 * default. WriteChildren writes the children in a fixed order, using the choice fields to select
 * one member of each group. DeepCopy and ResetState apply the same has-flag and default rules, so
 * a reset or copied instance writes out the same way.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class TextCharacterProperties : ElementBase
	{
		/// <summary>
		/// Parameterless constructor that DeepCopy uses to get an empty instance before filling it
		/// field by field.
		/// </summary>
		public TextCharacterProperties():base() {}
		
		/// <summary>
		/// Reads the attributes first and then every child element until the reader reports EOF,
		/// not until this element's end tag. The loop therefore depends on the reader ending with
		/// this element, which holds for readers from ReadSubtree like the ones this constructor
		/// passes to its own children.
		/// </summary>
		public TextCharacterProperties(System.Xml.XmlReader reader):base(reader)
		{
			String temp;
			// Every attribute follows the same pattern. A missing or empty attribute leaves both
			// the field and its has-flag unchanged. A present one is converted and its flag set,
			// so WriteAttributes writes it again even if it equals a default.
			temp = reader.GetAttribute("dirty", "");
			if (temp != null && temp.Length > 0) {dirty = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(temp); hasDirty = true;}
			temp = reader.GetAttribute("err", "");
			// The XML name err is stored in spellingError, and smtClean and smtId below map to
			// smartTag fields, so the attribute and field names differ.
			if (temp != null && temp.Length > 0) {spellingError = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(temp); hasSpellingError = true;}
			temp = reader.GetAttribute("smtClean", "");
			if (temp != null && temp.Length > 0) {smartTagClean = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(temp); hasSmartTagClean = true;}
			temp = reader.GetAttribute("smtId", "");
			// smtId is parsed as an unsigned 32-bit number with invariant culture, so "-1" or any
			// value above UInt32.MaxValue makes Convert.ToUInt32 throw OverflowException, and
			// non-digits throw FormatException.
			if (temp != null && temp.Length > 0) {smartTagId = Convert.ToUInt32(temp, CultureInfo.InvariantCulture); hasSmartTagId = true;}
			temp = reader.GetAttribute("kumimoji", "");
			if (temp != null && temp.Length > 0) {kumimoji = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(temp); hasKumimoji = true;}
			temp = reader.GetAttribute("lang", "");
			// Convert.ToString on a string returns that text unchanged, so lang, altLang, spc,
			// baseline and bmk are kept as raw strings with no checking of their content.
			if (temp != null && temp.Length > 0) {language = Convert.ToString(temp, CultureInfo.InvariantCulture); this.hasLanguage = true;}
			temp = reader.GetAttribute("altLang", "");
			if (temp != null && temp.Length > 0) {altLanguage = Convert.ToString(temp, CultureInfo.InvariantCulture); hasAltLanguage = true;}
			temp = reader.GetAttribute("sz", "");
			// sz and kern are parsed as Int32 with invariant culture, so "1800" becomes 1800
			// whatever the current culture is, while "12.5" throws FormatException and a value
			// outside the Int32 range throws OverflowException.
			if (temp != null && temp.Length > 0) {fontSize = Convert.ToInt32(temp, CultureInfo.InvariantCulture); hasFontSize = true;}
			temp = reader.GetAttribute("b", "");
			if (temp != null && temp.Length > 0) {bold = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(temp); hasBold = true;}
			temp = reader.GetAttribute("i", "");
			if (temp != null && temp.Length > 0) {italic = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(temp); hasItalic = true;}
			temp = reader.GetAttribute("u", "");
			// u, strike and cap go through their own enum parsers, whose behaviour on unknown text
			// is not shown here.
			if (temp != null && temp.Length > 0) {underline = UnderlineValueParser.Parse(temp); hasUnderline = true;}
			temp = reader.GetAttribute("strike", "");
			if (temp != null && temp.Length > 0) {strike = StrikeValueParser.Parse(temp); hasStrike = true;}
			temp = reader.GetAttribute("kern", "");
			if (temp != null && temp.Length > 0) {kerning = Convert.ToInt32(temp, CultureInfo.InvariantCulture); hasKerning = true;}
			temp = reader.GetAttribute("cap", "");
			if (temp != null && temp.Length > 0) {caps = TextCapsParser.Parse(temp); hasCaps = true;}
			temp = reader.GetAttribute("spc", "");
			if (temp != null && temp.Length > 0) {spacing = Convert.ToString(temp, CultureInfo.InvariantCulture); hasSpacing = true;}
			temp = reader.GetAttribute("normalizeH", "");
			if (temp != null && temp.Length > 0) {normalizeHeight = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(temp); hasNormalizeHeight = true;}
			temp = reader.GetAttribute("baseline", "");
			if (temp != null && temp.Length > 0) {baseline = Convert.ToString(temp, CultureInfo.InvariantCulture); hasBaseline = true;}
			temp = reader.GetAttribute("noProof", "");
			if (temp != null && temp.Length > 0) {noProof = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(temp); hasNoProof = true;}
			temp = reader.GetAttribute("bmk", "");
			if (temp != null && temp.Length > 0) {bookmark = Convert.ToString(temp, CultureInfo.InvariantCulture); hasBookmark = true;}
			// read holds the subtree reader for the child being built. skipped records that the
			// reader has already moved past a node, so the next pass must not call Read again.
			XmlReader read;
			bool skipped = false;
			// Each pass advances the reader unless the previous pass skipped. Element nodes are
			// first offered to ProcessElement. When it returns true, reader.Skip moves past the
			// whole element onto the next node, and the skipped flag suppresses the following Read
			// so that node is not passed over.
			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;
				// Only element nodes are looked at. Text, whitespace and end tags just go round
				// the loop. An element whose name is not in the switch is not skipped, so the loop
				// goes on into its descendants.
				if (reader.NodeType == XmlNodeType.Element)
				{
					skipped = ProcessElement(reader);
					if (skipped)
					{
						reader.Skip();
						continue;
					}
					switch (reader.LocalName)
					{
						// Each recognised child gets its own subtree reader. That reader is
						// advanced once onto the child's start tag before it is handed to the
						// child's constructor, so the child sees only its own content.
						case "ln":
							read = reader.ReadSubtree();
							read.Read();
							lineProperties = new LineProperties(read);
							break;
						case "noFill":
							read = reader.ReadSubtree();
							read.Read();
							noFill = new NoFill(read);
							// The six fill children are alternatives: fillChoice keeps the last
							// one read, and WriteChildren writes only that one. For example,
							// noFill followed by solidFill leaves fillChoice as SolidFill, and the
							// noFill object stays set but is not written.
							fillChoice = TextCharacterProperties.FillChoice.NoFill;
							break;
						case "solidFill":
							read = reader.ReadSubtree();
							read.Read();
							solidFill = new ColorChoice3(read);
							fillChoice = TextCharacterProperties.FillChoice.SolidFill;
							break;
						case "gradFill":
							read = reader.ReadSubtree();
							read.Read();
							gradientFill = new GradientFillProperties(read);
							fillChoice = TextCharacterProperties.FillChoice.GradientFill;
							break;
						case "blipFill":
							read = reader.ReadSubtree();
							read.Read();
							blipFill = new BlipFillProperties(read);
							fillChoice = TextCharacterProperties.FillChoice.BlipFill;
							break;
						case "pattFill":
							read = reader.ReadSubtree();
							read.Read();
							patternFill = new PatternFill(read);
							fillChoice = TextCharacterProperties.FillChoice.PatternFill;
							break;
						case "grpFill":
							read = reader.ReadSubtree();
							read.Read();
							groupFill = new GroupFill(read);
							fillChoice = TextCharacterProperties.FillChoice.GroupFill;
							break;
						case "effectLst":
							read = reader.ReadSubtree();
							read.Read();
							effectList = new EffectList(read);
							// effectLst and effectDag form a second alternative group.
							// effectChoice names whichever of the two came last.
							effectChoice = TextCharacterProperties.EffectChoice.EffectList;
							break;
						case "effectDag":
							read = reader.ReadSubtree();
							read.Read();
							effectDag = new EffectContainer(read);
							effectChoice = TextCharacterProperties.EffectChoice.EffectDag;
							break;
						case "highlight":
							read = reader.ReadSubtree();
							read.Read();
							// highlight, ln, the four fonts, the hyperlinks, rtl and extLst belong
							// to no choice group. Each is stored whenever present, and a repeated
							// element replaces the earlier object.
							highlight = new BulletColorElement(read);
							break;
						case "uLnTx":
							read = reader.ReadSubtree();
							read.Read();
							underlineLineFollowText = new LeafElement(read);
							// Underline line (uLnTx or uLn) and underline fill (uFillTx or uFill)
							// are two independent groups with their own choice fields, so one of
							// each can be active at the same time.
							underlineLineChoice = TextCharacterProperties.UnderlineLineChoice.FollowText;
							break;
						case "uLn":
							read = reader.ReadSubtree();
							read.Read();
							underlineLine = new LineProperties(read);
							underlineLineChoice = TextCharacterProperties.UnderlineLineChoice.Line;
							break;
						case "uFillTx":
							read = reader.ReadSubtree();
							read.Read();
							underlineFillFollowText = new ChoiceElement(read);
							underlineFillChoice = TextCharacterProperties.UnderlineFillChoice.FollowText;
							break;
						case "uFill":
							read = reader.ReadSubtree();
							read.Read();
							underlineFill = new FillProperties2(read);
							underlineFillChoice = TextCharacterProperties.UnderlineFillChoice.Fill;
							break;
						// The four font slots are all TextFont objects built the same way. They
						// differ only in the element name they are read from and written back
						// under.
						case "latin":
							read = reader.ReadSubtree();
							read.Read();
							latinFont = new TextFont(read);
							break;
						case "ea":
							read = reader.ReadSubtree();
							read.Read();
							eastAsianFont = new TextFont(read);
							break;
						case "cs":
							read = reader.ReadSubtree();
							read.Read();
							complexScriptFont = new TextFont(read);
							break;
						case "sym":
							read = reader.ReadSubtree();
							read.Read();
							symbolFont = new TextFont(read);
							break;
						case "hlinkClick":
							read = reader.ReadSubtree();
							read.Read();
							hyperlinkClick = new HyperlinkElement(read);
							break;
						case "hlinkMouseOver":
							read = reader.ReadSubtree();
							read.Read();
							hyperlinkMouseOver = new HyperlinkElement(read);
							break;
						case "rtl":
							read = reader.ReadSubtree();
							read.Read();
							rightToLeft = new ValueElement(read);
							break;
						case "extLst":
							read = reader.ReadSubtree();
							read.Read();
							extensionList = new ExtensionList2(read);
							break;
					}
				}
			}
		}
		/// <summary>
		/// Cloning through the base type goes to DeepCopy, so each child element is copied by its
		/// own type's copy method.
		/// </summary>
		public override ElementBase CloneElement() 
		{
			return DeepCopy();
		}
		/// <summary>
		/// Restores dirty to true, err to false, smtClean to true and smtId to 0. These match the
		/// defaults that WriteAttributes compares against, so these four are omitted unless their
		/// has-flags are set. The optional attributes are marked absent. Their stored values stay
		/// in the fields but are neither written nor copied while their flags are false.
		/// </summary>
		protected override void ResetState()
		{
			dirty = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
			spellingError = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
			smartTagClean = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
			smartTagId = Convert.ToUInt32("0", CultureInfo.InvariantCulture);
			hasKumimoji = false;
			this.hasLanguage = false;
			hasAltLanguage = false;
			hasFontSize = false;
			hasBold = false;
			hasItalic = false;
			hasUnderline = false;
			hasStrike = false;
			hasKerning = false;
			hasCaps = false;
			hasSpacing = false;
			hasNormalizeHeight = false;
			hasBaseline = false;
			hasNoProof = false;
			hasBookmark = false;
		}
		/// <summary>
		/// This element has no extra state to set up or clear, so InitializeState and ClearState
		/// are both empty.
		/// </summary>
		protected override void InitializeState()
		{
		}
		protected override void ClearState()
		{
		}
		/// <summary>
		/// Both overloads fix the namespace to the DrawingML 2006 main URI and pass it to the base
		/// overloads, so callers pass only the element name.
		/// </summary>
		public override void WriteElement(TextWriter writer, String elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool  writeNamespace)
		{
			this.WriteElement(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, writeNamespace);
		}
		public override void WriteElement(TextWriter writer, String elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteElement(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		/// <summary>
		/// dirty, err, smtClean and smtId are written when their value differs from the default or
		/// when their has-flag is set. For example, a reset instance with smartTagId 0 and
		/// hasSmartTagId false writes no smtId, but setting smartTagId to 5 writes smtId="5" even
		/// without the flag.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			// OnOffConverter.NotEqual compares the field with the parsed default, and IsTrue turns
			// that result into the bool the if needs.
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(dirty, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) || hasDirty) {writer.Write(" dirty=\""); ElementBase.WriteValue(writer, dirty); writer.Write("\"");}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(spellingError, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || hasSpellingError) {writer.Write(" err=\""); ElementBase.WriteValue(writer, spellingError); writer.Write("\"");}
			if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(smartTagClean, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) || hasSmartTagClean) {writer.Write(" smtClean=\""); ElementBase.WriteValue(writer, smartTagClean); writer.Write("\"");}
			if (smartTagId != Convert.ToUInt32("0", CultureInfo.InvariantCulture) || hasSmartTagId) {writer.Write(" smtId=\""); ElementBase.WriteValue(writer, smartTagId); writer.Write("\"");}
			// From here on there is no default comparison. Each optional attribute is written only
			// when its has-flag is true, whatever its field holds.
			if (hasKumimoji) {writer.Write(" kumimoji=\""); ElementBase.WriteValue(writer, kumimoji); writer.Write("\"");}
			if (this.hasLanguage) {writer.Write(" lang=\""); ElementBase.WriteValue(writer, language); writer.Write("\"");}
			if (hasAltLanguage) {writer.Write(" altLang=\""); ElementBase.WriteValue(writer, altLanguage); writer.Write("\"");}
			if (hasFontSize) {writer.Write(" sz=\""); ElementBase.WriteValue(writer, fontSize); writer.Write("\"");}
			if (hasBold) {writer.Write(" b=\""); ElementBase.WriteValue(writer, bold); writer.Write("\"");}
			if (hasItalic) {writer.Write(" i=\""); ElementBase.WriteValue(writer, italic); writer.Write("\"");}
			if (hasUnderline) {writer.Write(" u=\""); ElementBase.WriteValue(writer, underline); writer.Write("\"");}
			if (hasStrike) {writer.Write(" strike=\""); ElementBase.WriteValue(writer, strike); writer.Write("\"");}
			if (hasKerning) {writer.Write(" kern=\""); ElementBase.WriteValue(writer, kerning); writer.Write("\"");}
			if (hasCaps) {writer.Write(" cap=\""); ElementBase.WriteValue(writer, caps); writer.Write("\"");}
			if (hasSpacing) {writer.Write(" spc=\""); ElementBase.WriteValue(writer, spacing); writer.Write("\"");}
			if (hasNormalizeHeight) {writer.Write(" normalizeH=\""); ElementBase.WriteValue(writer, normalizeHeight); writer.Write("\"");}
			if (hasBaseline) {writer.Write(" baseline=\""); ElementBase.WriteValue(writer, baseline); writer.Write("\"");}
			if (hasNoProof) {writer.Write(" noProof=\""); ElementBase.WriteValue(writer, noProof); writer.Write("\"");}
			if (hasBookmark) {writer.Write(" bmk=\""); ElementBase.WriteValue(writer, bookmark); writer.Write("\"");}
		}
		/// <summary>
		/// Children are written in this fixed order, whatever order they had in the input: ln, one
		/// fill, one effect, highlight, underline line, underline fill, latin, ea, cs, sym, the two
		/// hyperlinks, rtl, extLst. Reordering these calls changes the XML produced.
		/// </summary>
		public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
		{
			this.WriteLineProperties(writer, context);
			this.WriteNoFill(writer, context);
			this.WriteSolidFill(writer, context);
			this.WriteGradientFill(writer, context);
			this.WriteBlipFill(writer, context);
			this.WritePatternFill(writer, context);
			WriteGroupFill(writer, context);
			this.WriteEffectList(writer, context);
			this.WriteEffectDag(writer, context);
			this.WriteHighlight(writer, context);
			this.WriteUnderlineLineFollowText(writer, context);
			this.WriteUnderlineLine(writer, context);
			this.WriteUnderlineFillFollowText(writer, context);
			this.WriteUnderlineFill(writer, context);
			WriteLatinFont(writer, context);
			WriteEastAsianFont(writer, context);
			this.WriteComplexScriptFont(writer, context);
			this.WriteSymbolFont(writer, context);
			WriteHyperlinkClick(writer, context);
			this.WriteHyperlinkMouseOver(writer, context);
			WriteRightToLeft(writer, context);
			WriteExtensionList(writer, context);
		}
		/// <summary>
		/// Ungrouped children write a newline before the null check, so an absent ln still adds a
		/// line break to the output.
		/// </summary>
		public void WriteLineProperties(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (lineProperties != null) 
			{
				lineProperties.Write(writer, "ln", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
		
		}
		
		public void WriteNoFill(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			// Choice-gated writers write the newline only when their alternative is selected. If
			// the choice is selected but the field is null, only the newline is written and the
			// element is left out.
			if (fillChoice == TextCharacterProperties.FillChoice.NoFill) 
			{
				writer.Write("\n");
				if (noFill != null)
				{
					noFill.Write(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		public void WriteSolidFill(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (fillChoice == TextCharacterProperties.FillChoice.SolidFill) 
			{
				writer.Write("\n");
				if (solidFill != null)
				{
					solidFill.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
		
		}
		
		public void WriteGradientFill(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (fillChoice == TextCharacterProperties.FillChoice.GradientFill) 
			{
				writer.Write("\n");
				if (gradientFill != null)
				{
					gradientFill.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		public void WriteBlipFill(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (fillChoice == TextCharacterProperties.FillChoice.BlipFill) 
			{
				writer.Write("\n");
				if (blipFill != null)
				{
					blipFill.Write(writer, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		/// <summary>
		/// Like the other fill writers, this writes nothing unless fillChoice selects pattFill,
		/// even when patternFill holds an object.
		/// </summary>
		public void WritePatternFill(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (fillChoice == TextCharacterProperties.FillChoice.PatternFill) 
			{
				writer.Write("\n");
				if (patternFill != null)
				{
					patternFill.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		public void WriteGroupFill(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (fillChoice == TextCharacterProperties.FillChoice.GroupFill) 
			{
				writer.Write("\n");
				if (groupFill != null)
				{
					groupFill.Write(writer, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		/// <summary>
		/// The effect writers are gated on effectChoice in the same way, so at most one of
		/// effectLst and effectDag is written.
		/// </summary>
		public void WriteEffectList(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (effectChoice == TextCharacterProperties.EffectChoice.EffectList) 
			{
				writer.Write("\n");
				if (effectList != null)
				{
					effectList.Write(writer, "effectLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		public void WriteEffectDag(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (effectChoice == TextCharacterProperties.EffectChoice.EffectDag) 
			{
				writer.Write("\n");
				if (effectDag != null)
				{
					effectDag.Write(writer, "effectDag", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
		
		}
		
		/// <summary>
		/// highlight is not gated: the newline is always written, and the element only when
		/// highlight is non-null.
		/// </summary>
		public void WriteHighlight(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (highlight != null) 
			{
				highlight.Write(writer, "highlight", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
		}
		/// <summary>
		/// uLnTx and uLn are decided by underlineLineChoice, so at most one of the pair is written.
		/// </summary>
		public void WriteUnderlineLineFollowText(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (underlineLineChoice == TextCharacterProperties.UnderlineLineChoice.FollowText) 
			{
				writer.Write("\n");
				if (underlineLineFollowText != null)
				{
					underlineLineFollowText.Write(writer, "uLnTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		public void WriteUnderlineLine(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (underlineLineChoice == TextCharacterProperties.UnderlineLineChoice.Line) 
			{
				writer.Write("\n");
				if (underlineLine != null)
				{
					underlineLine.Write(writer, "uLn", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		/// <summary>
		/// uFillTx and uFill are decided separately by underlineFillChoice.
		/// </summary>
		public void WriteUnderlineFillFollowText(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (underlineFillChoice == TextCharacterProperties.UnderlineFillChoice.FollowText) 
			{
				writer.Write("\n");
				if (underlineFillFollowText != null)
				{
					underlineFillFollowText.Write(writer, "uFillTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
			
		}
		
		public void WriteUnderlineFill(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			if (underlineFillChoice == TextCharacterProperties.UnderlineFillChoice.Fill) 
			{
				writer.Write("\n");
				if (underlineFill != null)
				{
					underlineFill.Write(writer, "uFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
				}
			}
		
		}
		
		/// <summary>
		/// The font, hyperlink, rtl and extLst writers below all follow the ungrouped pattern: an
		/// unconditional newline, then the element only if its field is non-null.
		/// </summary>
		public void WriteLatinFont(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (latinFont != null) 
			{
				latinFont.Write(writer, "latin", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
		}
		public void WriteEastAsianFont(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (eastAsianFont != null) 
			{
				eastAsianFont.Write(writer, "ea", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
			
		}
		
		public void WriteComplexScriptFont(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (complexScriptFont != null) 
			{
				complexScriptFont.Write(writer, "cs", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
			
		}
		
		public void WriteSymbolFont(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (symbolFont != null) 
			{
				symbolFont.Write(writer, "sym", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
			
		}
		
		public void WriteHyperlinkClick(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (hyperlinkClick != null) 
			{
				hyperlinkClick.Write(writer, "hlinkClick", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
			
		}
		
		public void WriteHyperlinkMouseOver(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (hyperlinkMouseOver != null) 
			{
				hyperlinkMouseOver.Write(writer, "hlinkMouseOver", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
		
		}
		
		public void WriteRightToLeft(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (rightToLeft != null) 
			{
				rightToLeft.Write(writer, "rtl", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
		}
		public void WriteExtensionList(TextWriter  writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
			writer.Write("\n");
			if (extensionList != null) 
			{
				extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context); 
			}
			
		}
		
		/// <summary>
		/// The four defaulted attributes are copied together with their has-flags every time. Each
		/// optional attribute is copied only when its flag is set, so an unflagged one keeps
		/// whatever value the parameterless constructor gave it, which does not change the output
		/// because it is not written.
		/// </summary>
		public TextCharacterProperties DeepCopy() 
		{
				TextCharacterProperties result;
				result = new TextCharacterProperties();
				result.dirty = dirty;
				result.hasDirty = hasDirty;
				result.spellingError = spellingError;
				result.hasSpellingError = hasSpellingError;
				result.smartTagClean = smartTagClean;
				result.hasSmartTagClean = hasSmartTagClean;
				result.smartTagId = smartTagId;
				result.hasSmartTagId = hasSmartTagId;
				if (hasKumimoji) 
				{
					result.hasKumimoji = true;
					result.kumimoji = kumimoji;
				}
			
				if (this.hasLanguage) 
				{
					result.hasLanguage = true;
					result.language = language;
				}
			
				if (hasAltLanguage) 
				{
					result.hasAltLanguage = true;
					result.altLanguage = altLanguage;
				}
			
				if (hasFontSize) 
				{
					result.hasFontSize = true;
					result.fontSize = fontSize;
				}
			
				if (hasBold) 
				{
					result.hasBold = true;
					result.bold = bold;
				}
			
				if (hasItalic) 
				{
					result.hasItalic = true;
					result.italic = italic;
				}
			
				if (hasUnderline) 
				{
					result.hasUnderline = true;
					result.underline = underline;
				}
			
				if (hasStrike) 
				{
					result.hasStrike = true;
					result.strike = strike;
				}
			
				if (hasKerning) 
				{
					result.hasKerning = true;
					result.kerning = kerning;
				}
			
				if (hasCaps) 
				{
					result.hasCaps = true;
					result.caps = caps;
				}
			
				if (hasSpacing) 
				{
					result.hasSpacing = true;
					result.spacing = spacing;
				}
			
				if (hasNormalizeHeight) 
				{
					result.hasNormalizeHeight = true;
					result.normalizeHeight = normalizeHeight;
				}
			
				if (hasBaseline) 
				{
					result.hasBaseline = true;
					result.baseline = baseline;
				}
			
				if (hasNoProof) 
				{
					result.hasNoProof = true;
					result.noProof = noProof;
				}
			
				if (hasBookmark) 
				{
					result.hasBookmark = true;
					result.bookmark = bookmark;
				}
			
				// Every non-null child is copied with its own type's copy method (CreateCopy,
				// Copy, CloneChoice and others, depending on the type), and a null child stays
				// null. Children that their choice field does not select are copied as well, even
				// though they are not written.
				result.lineProperties = lineProperties == null ? null : lineProperties.CreateCopy();
				result.noFill = noFill == null ? null : noFill.Copy();
				result.solidFill = solidFill == null ? null : solidFill.CloneChoice();
				result.gradientFill = gradientFill == null ? null : gradientFill.CloneProperties();
				result.blipFill = blipFill == null ? null : blipFill.Duplicate();
				result.patternFill = patternFill == null ? null : patternFill.Copy();
				result.groupFill = groupFill == null ? null : groupFill.Copy();
				result.effectList = effectList == null ? null : effectList.CopyEffectList();
				result.effectDag = effectDag == null ? null : effectDag.Clone();
				result.highlight = highlight == null ? null : highlight.Copy();
				result.underlineLineFollowText = underlineLineFollowText == null ? null : underlineLineFollowText.NewInstance();
				result.underlineLine = underlineLine == null ? null : underlineLine.CreateCopy();
				result.underlineFillFollowText = underlineFillFollowText == null ? null : underlineFillFollowText.NewInstance();
				result.underlineFill = underlineFill == null ? null : underlineFill.CopyFields();
				result.latinFont = latinFont == null ? null : latinFont.CreateCopy();
				result.eastAsianFont = eastAsianFont == null ? null : eastAsianFont.CreateCopy();
				result.complexScriptFont = complexScriptFont == null ? null : complexScriptFont.CreateCopy();
				result.symbolFont = symbolFont == null ? null : symbolFont.CreateCopy();
				result.hyperlinkClick = hyperlinkClick == null ? null : hyperlinkClick.Clone();
				result.hyperlinkMouseOver = hyperlinkMouseOver == null ? null : hyperlinkMouseOver.Clone();
				result.rightToLeft = rightToLeft == null ? null : rightToLeft.CloneElement();
				result.extensionList = extensionList == null ? null : extensionList.Copy();
				// The four choice fields are copied as they are, so the copy writes the same fill,
				// effect and underline alternatives as the source.
				result.fillChoice = fillChoice;
				result.effectChoice = effectChoice;
				result.underlineLineChoice = underlineLineChoice;
				result.underlineFillChoice = underlineFillChoice;
				return result;
			
		}
	}
	
}
