// Field half of RestartSetting, written from the uses in RestartSetting.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class RestartSetting
	{
		internal string value;
		internal bool valueSpecified;
	}
}
