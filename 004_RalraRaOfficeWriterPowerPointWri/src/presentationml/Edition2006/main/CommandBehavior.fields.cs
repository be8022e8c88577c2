// Field half of CommandBehavior, written from the uses in MotionCmdBehavior.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class CommandBehavior
	{
	}
}
