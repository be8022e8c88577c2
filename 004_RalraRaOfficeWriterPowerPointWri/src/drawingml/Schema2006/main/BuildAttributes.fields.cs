// Fields of BuildAttributes.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BuildAttributes
	{
		internal string BuildValue;
		internal bool BuildSet;
		/// <summary>
		/// AnimBackground holds a BooleanConverter, not a bool. AnimBackgroundSet sits beside it as
		/// its own flag, and it starts false.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter AnimBackground;
		internal bool AnimBackgroundSet;
	}
}
