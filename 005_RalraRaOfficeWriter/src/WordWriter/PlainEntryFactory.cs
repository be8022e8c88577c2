/*
 * Makes each new map entry a SimpleMapEntry with a null buffer at the given offset.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	internal class PlainEntryFactory : MapEntryFactory
	{
		protected internal override MapEntry CreateEntry(int offset)
		{
			return new SimpleMapEntry(null, offset);
		}
	}
}
