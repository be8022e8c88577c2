// Fields of VectorAltElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties
{
	partial class VectorAltElement
	{
		/// <summary>
		/// Holds a Schema2006 VectorValue, the same type as VectorElement.vector and
		/// CustomProperty.vectorValue.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VectorValue vector;
	}
}
