// Fields of RgbColorElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class RgbColorElement
	{
		/// <summary>
		/// Each channel is a string, not a byte or int, so its type does not limit the range of the
		/// values.
		/// </summary>
		internal string RedValue;
		internal bool HasRedValue;
		internal string GreenValue;
		internal bool HasGreenValue;
		internal string BlueValue;
		internal bool HasBlueValue;
	}
}
