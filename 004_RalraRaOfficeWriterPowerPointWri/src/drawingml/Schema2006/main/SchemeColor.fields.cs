// Fields of SchemeColor.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class SchemeColor
	{
		internal bool hasValue;
		/// <summary>
		/// These transform fields use string- and int-valued element types, where PresetColor uses
		/// ColorScalar, ColorFactor and ColorEffect for the same slots, so a transform moves
		/// between the two color kinds only where those types are compatible.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement tint;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement shade;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyElement comp;
		/// <summary>
		/// PassThroughElement implements ColorTransformChoice explicitly, and ColorTransformChoice
		/// is the item type of the transforms list below.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PassThroughElement inverse;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyGraphicFrameLocks gray;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement alpha;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ValueElement2 alphaOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextValueElement alphaMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IntValueElement3 hue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IntegerAttribute hueOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextValueElement hueMod;
		/// <summary>
		/// saturation through blueMod all share StringAttributeElement; each group runs value,
		/// offset, mod, except luminance, whose mod comes before its offset.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement saturation;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement saturationOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement saturationMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement luminance;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement luminanceMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement luminanceOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement red;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement redOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement redMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement green;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement greenOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement greenMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement blue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement blueOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement blueMod;
		/// <summary>
		/// gamma and inverseGamma each have their own type, unlike the string-attribute fields
		/// above.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorModifierSet gamma;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.InverseGammaTransform inverseGamma;
		/// <summary>
		/// Ordered ColorTransformChoice items held apart from the named fields; they are distinct
		/// fields, so adding to the list leaves the named fields unchanged.
		/// </summary>
		internal System.Collections.Generic.List<ColorTransformChoice> transforms;
		/// <summary>
		/// colorValue is a string, so a missing value shows as null rather than as a default enum
		/// member.
		/// </summary>
		internal string colorValue;
		/// <summary>
		/// Returns CloneElement's result as SchemeColor; PresetShadowEffect and ShadowEffect both
		/// keep SchemeColor fields.
		/// </summary>
		internal SchemeColor DeepCopy() { return (SchemeColor)CloneElement(); }
	}
}
