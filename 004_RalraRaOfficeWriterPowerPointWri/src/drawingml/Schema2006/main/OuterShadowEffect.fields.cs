// Fields of OuterShadowEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class OuterShadowEffect
	{
		/// <summary>
		/// Numeric attributes with Specified flags: blurRad and dist are longs, dir, kx and ky
		/// ints, and sx and sy text.
		/// </summary>
		internal long blurRad;
		internal bool blurRadSpecified;
		internal long dist;
		internal bool distSpecified;
		internal int dir;
		internal bool dirSpecified;
		internal string sx;
		internal bool sxSpecified;
		internal string sy;
		internal bool sySpecified;
		internal int kx;
		internal bool kxSpecified;
		internal int ky;
		internal bool kySpecified;
		/// <summary>
		/// algnSpecified pairs with the algn string declared at the very end of the class, after
		/// Copy.
		/// </summary>
		internal bool algnSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter rotWithShape;
		/// <summary>
		/// rotWithShape is a BooleanConverter with its own flag.
		/// </summary>
		internal bool rotWithShapeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbClr;
		/// <summary>
		/// colorKind defaults to HslColor, the first member, until it is assigned.
		/// </summary>
		internal enum ColorKind { HslColor, PresetColor, SchemeColor, ScrgbColor, SrgbColor, SystemColor }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor srgbClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement prstClr;
		/// <summary>
		/// colorKind picks among the six color fields by name. sysClr is a ColorTransformSet and
		/// prstClr a ColorTransformsElement, the same layout as OuterShadow2.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect.ColorKind colorKind;
		/// <summary>
		/// Returns CloneElement's result cast to OuterShadowEffect; a result of any other type
		/// makes the cast throw.
		/// </summary>
		internal OuterShadowEffect Copy() { return (OuterShadowEffect)CloneElement(); }
		internal string algn;
	}
}
