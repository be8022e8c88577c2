// Fields of ColorChoiceSequence.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoiceSequence
	{
		/// <summary>
		/// There are six ChoiceList fields, one per color type: SrgbColor2, SrgbColor, HslColor,
		/// ColorTransformSet, SchemeColor and ColorTransformsElement. Each takes IColorChoice as
		/// its second type argument, the same element type as colorChoices. All the per-type lists
		/// therefore share that interface with the combined list.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> scrgbClrList;
		/// <summary>
		/// colorChoices is a plain List of IColorChoice. Like every field here, it is null until
		/// assigned, so code reading it must allow for null. EffectContainer.duotone holds a
		/// ColorChoiceSequence.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> colorChoices;
		/// <summary>
		/// srgbClrList and scrgbClrList differ only in their first type argument, SrgbColor versus
		/// SrgbColor2.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> srgbClrList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> hslClrList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> sysClrList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> schemeClrList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> prstClrList;
	}
}
