// Fields of TextCharacterProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TextCharacterProperties
	{
		/// <summary>
		/// Each attribute value sits beside its own Specified bool, and every one of those bools
		/// starts false; flag-like attributes use BooleanConverter rather than bool.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter dirty;
		internal bool dirtySpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter err;
		internal bool errSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter smtClean;
		internal bool smtCleanSpecified;
		/// <summary>
		/// smtId is unsigned, 0 to 4294967295, and starts at 0.
		/// </summary>
		internal uint smtId;
		internal bool smtIdSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter kumimoji;
		internal bool kumimojiSpecified;
		internal string lang;
		internal bool langSpecified;
		internal string altLang;
		internal bool altLangSpecified;
		/// <summary>
		/// sz and kern are plain ints starting at 0, while underline, strike, cap, spc and baseline
		/// are strings, so no numeric range is enforced on those by their fields.
		/// </summary>
		internal int sz;
		internal bool szSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter bold;
		internal bool boldSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter italic;
		internal bool italicSpecified;
		internal string underline;
		internal bool underlineSpecified;
		internal string strike;
		internal bool strikeSpecified;
		internal int kern;
		internal bool kernSpecified;
		internal string cap;
		internal bool capSpecified;
		internal string spc;
		internal bool spcSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter normalizeH;
		internal bool normalizeHSpecified;
		internal string baseline;
		internal bool baselineSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noProof;
		internal bool noProofSpecified;
		internal string bmk;
		internal bool bmkSpecified;
		/// <summary>
		/// ln holds line properties; uLn below uses the same LineProperties type for the underline.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineProperties ln;
		/// <summary>
		/// noFill is IgnoredElement and grpFill is NoFill, so the fill field types do not follow
		/// the field names.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IgnoredElement noFill;
		/// <summary>
		/// FillKind's six members match the six fill fields from noFill to grpFill, listed
		/// alphabetically rather than in field order.
		/// </summary>
		internal enum FillKind { BlipFill, GradientFill, GroupFill, NoFill, PatternFill, SolidFill }
		/// <summary>
		/// solidFill is ColorChoice, while highlight further down is ColorChoice2.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice solidFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFill gradFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFill2 blipFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PatternFill pattFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill grpFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EffectList effectLst;
		/// <summary>
		/// EffectKind's two members match effectLst and effectDag; effectDag is typed Blip2, not
		/// EffectList.
		/// </summary>
		internal enum EffectKind { EffectDag, EffectList }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Blip2 effectDag;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 highlight;
		/// <summary>
		/// uLnTx is FillStubB and uLn is LineProperties; UnderlineLineKind lists FollowText before
		/// Line.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillStubB uLnTx;
		internal enum UnderlineLineKind { FollowText, Line }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineProperties uLn;
		/// <summary>
		/// uFillTx is FillStubC and uFill is FillProperties; UnderlineFillKind lists Fill before
		/// FollowText, the reverse of UnderlineLineKind.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillStubC uFillTx;
		internal enum UnderlineFillKind { Fill, FollowText }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillProperties uFill;
		/// <summary>
		/// latin, ea, cs and sym are four separate TextFont slots, each starting null.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont latin;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont ea;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont cs;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont sym;
		/// <summary>
		/// rtl is a ValueElement, which wraps a BooleanConverter value with a hasValue flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ValueElement rtl;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extLst;
		/// <summary>
		/// Each kind field starts at its enum's zero member: BlipFill, EffectDag, FollowText and
		/// Fill, so an unset underline line and an unset underline fill default to opposite
		/// choices.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextCharacterProperties.FillKind fillKind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextCharacterProperties.EffectKind effectKind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextCharacterProperties.UnderlineLineKind underlineLineKind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextCharacterProperties.UnderlineFillKind underlineFillKind;
		/// <summary>
		/// hlinkClick and hlinkMouseOver share the HyperlinkElement type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HyperlinkElement hlinkClick;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HyperlinkElement hlinkMouseOver;
	}
}
