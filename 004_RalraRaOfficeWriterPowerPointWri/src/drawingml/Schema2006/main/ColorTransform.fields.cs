// Fields of ColorTransform.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorTransform
	{
		/// <summary>
		/// Value is a string paired with ValueSet, which starts false. This pairing is separate
		/// from the many typed transform fields below.
		/// </summary>
		internal string Value;
		internal bool ValueSet;
		/// <summary>
		/// Gray is an EmptyGraphicFrameLocks, a type that implements ColorTransformChoice.
		/// AlphaOffset is a ValueElement2, Gamma an IgnoredContent, and InverseGamma a
		/// GenericDrawingElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyGraphicFrameLocks Gray;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ValueElement2 AlphaOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IgnoredContent Gamma;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GenericDrawingElement InverseGamma;
		/// <summary>
		/// Transforms is a list of ColorTransformItem kept alongside the single-valued fields. It
		/// is null until a list is assigned.
		/// </summary>
		internal System.Collections.Generic.List<ColorTransformItem> Transforms;
		/// <summary>
		/// Tint, Shade and Alpha share the ColorScalar type. AlphaModulation and HueModulation
		/// share ColorFactor, so the type alone does not tell these fields apart.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorScalar Tint;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorScalar Shade;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorComposite Composite;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorInverse Inverse;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorScalar Alpha;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorFactor AlphaModulation;
		/// <summary>
		/// Hue is an AngleTransform and HueOffset an AngleOffsetTransform. Both are separate from
		/// the ColorEffect fields below.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AngleTransform Hue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AngleOffsetTransform HueOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorFactor HueModulation;
		/// <summary>
		/// Every saturation, luminance, red, green and blue field from here down is a ColorEffect.
		/// Their suffixes vary: Red2 but RedOffset, and Blue2 but BlueModulation. Match the names
		/// exactly when adding code.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect Saturation2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect SaturationOffset2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect SaturationModulation2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect Luminance2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect LuminanceModulation2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect LuminanceOffset2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect Red2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect RedOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect RedModulation2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect Green2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect GreenOffset2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect GreenModulation2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect Blue2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect BlueOffset2;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect BlueModulation;
	}
}
