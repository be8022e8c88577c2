// Fields of CustomPropertyList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.custom_properties
{
	partial class CustomPropertyList
	{
		/// <summary>
		/// Items are CustomProperty from this namespace, and the List keeps them in the order they
		/// were added.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.custom_properties.CustomProperty> properties;
	}
}
