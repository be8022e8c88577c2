// Fields of OuterShadowEffect2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class OuterShadowEffect2
	{
		/// <summary>
		/// Attributes are stored as val and present pairs: the blur radius and distance as longs,
		/// the direction, fade direction and skews as ints, and the alpha, position, scale and
		/// alignment values as text.
		/// </summary>
		internal long tblurRadval;
		internal bool tblurRadpresent;
		internal string tstAval;
		internal bool tstApresent;
		internal string tstPosval;
		internal bool tstPospresent;
		internal string tendAval;
		internal bool tendApresent;
		internal string tendPosval;
		internal bool tendPospresent;
		internal long tdistval;
		internal bool tdistpresent;
		internal int tdirval;
		internal bool tdirpresent;
		internal int tfadeDirval;
		internal bool tfadeDirpresent;
		internal string tsxval;
		internal bool tsxpresent;
		internal string tsyval;
		internal bool tsypresent;
		internal int tkxval;
		internal bool tkxpresent;
		internal int tkyval;
		internal bool tkypresent;
		internal string talgnval;
		internal bool talgnpresent;
		/// <summary>
		/// The rotate-with-shape value is an OnOffConverter here, unlike the BooleanConverter in
		/// OuterShadowEffect.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter trotWithShapeval;
		internal bool trotWithShapepresent;
	}
}
