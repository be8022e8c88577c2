/*
 * Integer-valued record that passes false for both base flags.
 */
namespace RalraRa.OfficeWriter.Shared
{
	internal class WordLinkPropertyItem : IntValueRecord
	{
		public WordLinkPropertyItem(short propertyNumber, int value)
			: base(propertyNumber, false, false, value)
		{
		}
	}
}
