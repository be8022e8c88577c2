// Fields of GeometryGuide.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GeometryGuide
	{
		/// <summary>
		/// name and formula are held as raw text, each with a flag recording whether it was
		/// supplied.
		/// </summary>
		internal string name;
		internal bool nameSpecified;
		internal string formula;
		internal bool formulaSpecified;
	}
}
