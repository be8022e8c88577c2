// Fields of HslColorTransform.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class HslColorTransform
	{
		/// <summary>
		/// hueValue only counts when hueSpecified is true. sat and lum follow the same pairing of
		/// value and flag, so an unset attribute can be told from one set to any value.
		/// </summary>
		internal int hueValue;
		internal bool hueSpecified;
		/// <summary>
		/// Unlike the integer hue, saturation and luminance keep the attribute text as read, with
		/// no numeric check here.
		/// </summary>
		internal string satValue;
		internal bool satSpecified;
		internal string lumValue;
		internal bool lumSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyGraphicFrameLocks gray;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ValueElement2 alphaOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IgnoredContent gamma;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GenericDrawingElement invGamma;
		/// <summary>
		/// Color transform items held in one list, which keeps them in the order they were added.
		/// </summary>
		internal System.Collections.Generic.List<ColorTransformItem> transforms;
		/// <summary>
		/// Several slots share one type: tint, shade and alpha are all ColorScalar, and sat, lum
		/// and every red, green and blue slot is ColorEffect. The field, not its type, tells which
		/// element a value stands for, so code that moves values between slots must pick them by
		/// field.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorScalar tint;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorScalar shade;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorComposite composite;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorInverse inverse;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorScalar alpha;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorFactor alphaMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AngleTransform hue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AngleOffsetTransform hueOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorFactor hueMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect sat;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect satOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect satMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect lum;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect lumMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect lumOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect red;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect redOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect redMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect green;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect greenOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect greenMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect blue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect blueOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorEffect blueMod;
		/// <summary>
		/// A deep copy through CloneElement cast back to this type. Child elements are copied as
		/// well, so changing the copy's tint or transforms leaves the original as it was.
		/// </summary>
		internal HslColorTransform Clone() { return (HslColorTransform)CloneElement(); }
	}
}
