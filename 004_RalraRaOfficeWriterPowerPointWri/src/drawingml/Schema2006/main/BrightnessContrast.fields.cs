// Field half of BrightnessContrast, written from the uses in BrightnessContrast.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BrightnessContrast
	{
		internal string bright;
		internal bool _ibright;
		internal string contrast;
		internal bool _icontrast;
	}
}
