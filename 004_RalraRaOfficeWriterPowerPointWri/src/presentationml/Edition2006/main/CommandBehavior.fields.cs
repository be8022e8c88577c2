// Fields of CommandBehavior.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class CommandBehavior
	{
	}
}
