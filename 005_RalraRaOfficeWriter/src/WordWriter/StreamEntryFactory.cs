namespace RalraRa.OfficeWriter.WordWriter
{
	internal class StreamEntryFactory : MapEntryFactory
	{
		protected internal override MapEntry CreateEntry(int offset)
		{
			// Makes each new map entry an EmbeddedDataEntry at the offset, with null buffer and
			// payload.
			return new EmbeddedDataEntry(null, offset, null);
		}
	}
}
