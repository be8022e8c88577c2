// Fields of LinearShade.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LinearShade
	{
		/// <summary>
		/// ang is an int and scaled a BooleanConverter, each paired with a Specified flag.
		/// </summary>
		internal int ang;
		internal bool angSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter scaled;
		internal bool scaledSpecified;
		/// <summary>
		/// Returns CloneElement's result cast to LinearShade.
		/// </summary>
		internal LinearShade CreateCopy() { return (LinearShade)CloneElement(); }
	}
}
