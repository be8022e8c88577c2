// Fields of VectorElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties
{
	partial class VectorElement
	{
		/// <summary>
		/// Typed the same as VectorAltElement.vector, so a vector value can move between the two
		/// classes.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VectorValue vector;
	}
}
