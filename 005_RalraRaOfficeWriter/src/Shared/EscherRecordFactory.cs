/*
 * Declares the contract for building an EscherRecord from raw signed bytes that start at a given
 * offset.
 */
namespace RalraRa.OfficeWriter.Shared
{
	internal interface EscherRecordFactory
	{
		EscherRecord createRecord(sbyte[] data, int offset);
	}
}
