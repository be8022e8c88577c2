// Fields of PatternFill.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PatternFill
	{
		internal string preset;
		internal bool hasPreset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 foregroundColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 backgroundColor;
		/// <summary>
		/// CloneTyped, DeepCopy and ClonePatternFill have one identical body, so any of them yields
		/// the same copy; a change to one must be repeated in the others to keep them alike.
		/// </summary>
		internal PatternFill CloneTyped() { return (PatternFill)CloneElement(); }
		internal PatternFill DeepCopy() { return (PatternFill)CloneElement(); }
		internal PatternFill ClonePatternFill() { return (PatternFill)CloneElement(); }
	}
}
