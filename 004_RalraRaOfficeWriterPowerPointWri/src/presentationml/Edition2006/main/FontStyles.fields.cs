// Fields of FontStyles.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class FontStyles
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont Font;
		/// <summary>
		/// Regular, Bold, Italic and BoldItalic all share the RelationshipReference type, alongside
		/// the drawingml TextFont in Font.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RelationshipReference Regular;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RelationshipReference Bold;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RelationshipReference Italic;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RelationshipReference BoldItalic;
		/// <summary>
		/// Casts CloneElement's result. The explicit cast throws InvalidCastException on another
		/// type and passes null through.
		/// </summary>
		internal FontStyles CreateCopy() { return (FontStyles)CloneElement(); }
	}
}
