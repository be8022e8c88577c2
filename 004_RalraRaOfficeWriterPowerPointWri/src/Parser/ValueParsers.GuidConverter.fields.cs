// Field half of GuidConverter, written from the uses in ValueParsers.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	partial class GuidConverter
	{
	}
}
