// Fields of SrgbColor2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class SrgbColor2
	{
		/// <summary>
		/// The red, green and blue channels are each kept as a string with its own Specified flag,
		/// so each channel can be set on its own; all three strings start null and all three flags
		/// false.
		/// </summary>
		internal string rValue;
		internal bool rSpecified;
		internal string gValue;
		internal bool gSpecified;
		internal string bValue;
		internal bool bSpecified;
		/// <summary>
		/// The transform fields match those of SrgbColor one for one, with the same element types
		/// in the same order, so a value read from one class's field can be stored in the other's
		/// matching field without conversion.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement tint;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement shade;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyElement comp;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PassThroughElement inv;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyGraphicFrameLocks gray;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringValueElement alpha;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ValueElement2 alphaOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextValueElement alphaMod;
		/// <summary>
		/// hue is IntValueElement3 while hueOff is IntegerAttribute and hueMod is TextValueElement,
		/// so the three hue fields cannot be handled through one element type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IntValueElement3 hue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IntegerAttribute hueOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextValueElement hueMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement sat;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement satOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement satMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement lum;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement lumMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement lumOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement red;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement redOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement redMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement green;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement greenOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement greenMod;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement blue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement blueOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StringAttributeElement blueMod;
		/// <summary>
		/// gamma and invGamma use distinct types, ColorModifierSet and InverseGammaTransform.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorModifierSet gamma;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.InverseGammaTransform invGamma;
		/// <summary>
		/// colorTransforms starts null and holds ColorTransformChoice entries, the same element
		/// type as the Transforms list in SrgbColor.
		/// </summary>
		internal System.Collections.Generic.List<ColorTransformChoice> colorTransforms;
		/// <summary>
		/// CloneDeep, DeepCopy and CloneTyped each cast CloneElement's result to SrgbColor2, so all
		/// three return the same kind of copy; the cast throws InvalidCastException if another type
		/// comes back.
		/// </summary>
		internal SrgbColor2 CloneDeep() { return (SrgbColor2)CloneElement(); }
		internal SrgbColor2 DeepCopy() { return (SrgbColor2)CloneElement(); }
		internal SrgbColor2 CloneTyped() { return (SrgbColor2)CloneElement(); }
		/// <summary>
		/// Explicit IColorChoice member, callable only through that interface, returning the same
		/// CloneElement result cast to IColorChoice.
		/// </summary>
		IColorChoice IColorChoice.Clone() { return (IColorChoice)CloneElement(); }
	}
}
