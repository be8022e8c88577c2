// Fields of Transform2D2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Transform2D2
	{
		internal int cyy;
		internal bool cyz;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter cza;
		internal bool czb;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter czc;
		internal bool czd;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Offset cze;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents czf;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Offset czg;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents czh;
	}
}
