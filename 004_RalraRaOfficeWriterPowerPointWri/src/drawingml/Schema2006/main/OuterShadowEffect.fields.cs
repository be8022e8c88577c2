// Fields of OuterShadowEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class OuterShadowEffect
	{
		internal long csm;
		internal bool csn;
		internal long cso;
		internal bool csp;
		internal int csq;
		internal bool csr;
		internal string css;
		internal bool cst;
		internal string csu;
		internal bool csv;
		internal int csw;
		internal bool ᜅ;
		internal int csx;
		internal bool csy;
		internal bool cta;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter ctb;
		internal bool ᜈ;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 ctc;
		internal enum ColorKind { HslColor, PresetColor, SchemeColor, ScrgbColor, SrgbColor, SystemColor }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor ctd;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor cte;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet ctf;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor ctg;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement cth;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind cti;
		internal OuterShadowEffect Copy() { return (OuterShadowEffect)CloneElement(); }
		internal string csz;
	}
}
