// Fields of RelationReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class RelationReference
	{
		/// <summary>
		/// Copy casts CloneElement's result to RelationReference; a result of another type throws
		/// InvalidCastException.
		/// </summary>
		internal RelationReference Copy() { return (RelationReference)CloneElement(); }
	}
}
