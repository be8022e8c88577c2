// Fields of RelationshipIdAttribute.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class RelationshipIdAttribute
	{
		/// <summary>
		/// The id string; FontFaces uses this type for each of its faces.
		/// </summary>
		internal string id;
		internal bool embedSpecified;
	}
}
