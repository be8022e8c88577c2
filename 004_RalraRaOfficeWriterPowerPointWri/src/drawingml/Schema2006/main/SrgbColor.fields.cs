// Fields of SrgbColor.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class SrgbColor
	{
		/// <summary>
		/// The color value is held as a string, so no numeric range is enforced by this field;
		/// ValueText starts null and ValueIsSet starts false.
		/// </summary>
		internal string ValueText;
		internal bool ValueIsSet;
		/// <summary>
		/// Tint through InvGamma hold one element per color transform, and the element types differ
		/// even within one family: Alpha is StringValueElement, AlphaOff is ValueElement2 and
		/// AlphaMod is TextValueElement, so code reading them cannot treat them through one type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement Tint;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement Shade;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyElement Comp;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PassThroughElement Inv;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyGraphicFrameLocks Gray;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement Alpha;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ValueElement2 AlphaOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextValueElement AlphaMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IntValueElement3 Hue;
		/// <summary>
		/// HueOff is typed IntegerAttribute, not the IntValueElement3 used for Hue or the
		/// TextValueElement used for HueMod.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IntegerAttribute HueOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextValueElement HueMod;
		/// <summary>
		/// All fifteen saturation, luminance, red, green and blue fields, from Sat to BlueMod,
		/// share the StringAttributeElement type, so their values are held as text.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement Sat;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement SatOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement SatMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement Lum;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement LumMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement LumOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement Red;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement RedOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement RedMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement Green;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement GreenOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement GreenMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement Blue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement BlueOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement BlueMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorModifierSet Gamma;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.InverseGammaTransform InvGamma;
		/// <summary>
		/// Transforms holds ColorTransformChoice entries beside the named fields; as a List it
		/// starts null, so it has to be created before anything is added.
		/// </summary>
		internal System.Collections.Generic.List<ColorTransformChoice> Transforms;
		/// <summary>
		/// Explicit IColorChoice implementation, reachable only through an IColorChoice reference;
		/// it returns CloneElement's result cast to IColorChoice.
		/// </summary>
		IColorChoice IColorChoice.Clone() { return (IColorChoice)CloneElement(); }
	}
}
