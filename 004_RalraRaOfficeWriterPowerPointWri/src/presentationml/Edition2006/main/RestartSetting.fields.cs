// Fields of RestartSetting.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class RestartSetting
	{
		/// <summary>
		/// Same value and flag names as RepeatCount, but here value is a string.
		/// </summary>
		internal string value;
		internal bool valueSpecified;
	}
}
