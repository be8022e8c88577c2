// Fields of FontFaces.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class FontFaces
	{
		/// <summary>
		/// A font plus four RelationshipIdAttribute references, one per face: regular, bold, italic
		/// and boldItalic.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont font;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.RelationshipIdAttribute regular;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.RelationshipIdAttribute bold;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.RelationshipIdAttribute italic;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.RelationshipIdAttribute boldItalic;
		/// <summary>
		/// Returns CloneElement's result cast to FontFaces; the cast throws InvalidCastException if
		/// CloneElement returns any other type.
		/// </summary>
		internal FontFaces Clone() { return (FontFaces)CloneElement(); }
	}
}
