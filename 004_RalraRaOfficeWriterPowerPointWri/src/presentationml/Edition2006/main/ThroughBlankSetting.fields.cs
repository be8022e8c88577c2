// Fields of ThroughBlankSetting.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ThroughBlankSetting
	{
		/// <summary>
		/// throughBlank is a BooleanConverter with its own flag; SlideTransition2 holds this type
		/// in cut and fade.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter throughBlank;
		internal bool hasThroughBlank;
	}
}
