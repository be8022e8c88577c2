// Fields of ColorChoiceSequence.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoiceSequence
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> cgs;
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> cgr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> cgt;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> cgu;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> cgv;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> cgw;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice> cgx;
	}
}
