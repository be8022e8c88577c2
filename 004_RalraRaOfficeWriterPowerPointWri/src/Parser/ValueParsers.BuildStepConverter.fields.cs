// Field half of BuildStepConverter, written from the uses in ValueParsers.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	partial class BuildStepConverter
	{
	}
}
