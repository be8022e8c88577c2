// Fields of BrightnessContrast.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BrightnessContrast
	{
		internal string bright;
		/// <summary>
		/// Each string is followed by its own flag, _ibright and _icontrast. Both flags start
		/// false.
		/// </summary>
		internal bool _ibright;
		internal string contrast;
		internal bool _icontrast;
	}
}
