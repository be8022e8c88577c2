// Fields of TextFont.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TextFont
	{
		internal string typeface;
		internal bool typefaceSpecified;
		/// <summary>
		/// pitchFamily and charset are sbyte, so each holds -128 to 127 and starts at 0.
		/// </summary>
		internal sbyte pitchFamily;
		internal bool pitchFamilySpecified;
		internal sbyte charset;
		internal bool charsetSpecified;
		internal string panose;
		internal bool panoseSpecified;
		/// <summary>
		/// Returns CloneElement's result cast to TextFont.
		/// </summary>
		internal TextFont Copy() { return (TextFont)CloneElement(); }
	}
}
