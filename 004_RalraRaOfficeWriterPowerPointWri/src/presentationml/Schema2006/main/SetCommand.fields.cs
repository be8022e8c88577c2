// Fields of SetCommand.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SetCommand
	{
		/// <summary>
		/// type and command are raw strings, each with a has-flag; behavior is the shared
		/// AnimationBehavior.
		/// </summary>
		internal string type;
		internal bool hasType;
		internal string command;
		internal bool hasCommand;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.AnimationBehavior behavior;
	}
}
