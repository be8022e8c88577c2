// Fields of ShapeGuide.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeGuide
	{
		internal string name;
		internal bool nameSpecified;
		/// <summary>
		/// fmla stays a string; nothing in these fields evaluates it.
		/// </summary>
		internal string fmla;
		internal bool fmlaSpecified;
		/// <summary>
		/// Copy returns the CloneElement result cast to ShapeGuide.
		/// </summary>
		internal ShapeGuide Copy() { return (ShapeGuide)CloneElement(); }
	}
}
