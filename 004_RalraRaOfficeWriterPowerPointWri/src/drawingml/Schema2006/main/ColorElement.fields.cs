// Fields of ColorElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorElement
	{
		/// <summary>
		/// indexSpecified pairs with the string index, which is declared at the end of the class.
		/// The flag starts false.
		/// </summary>
		internal bool indexSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbColor;
		/// <summary>
		/// colorChoice defaults to HslClr, the first member. The six members map to scrgbColor
		/// (SrgbColor2), srgbColor (SrgbColor), hslColor, sysColor (ColorTransformSet), schemeColor
		/// and presetColor (ColorTransformsElement).
		/// </summary>
		internal enum ColorChoiceType { HslClr, PrstClr, SchemeClr, ScrgbClr, SrgbClr, SysClr }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor srgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement presetColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorElement.ColorChoiceType colorChoice;
		internal string index;
	}
}
