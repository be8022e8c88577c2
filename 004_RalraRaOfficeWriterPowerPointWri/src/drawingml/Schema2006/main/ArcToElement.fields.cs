// Fields of ArcToElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ArcToElement
	{
		/// <summary>
		/// All four arc values are strings, and each has a Specified flag that records presence
		/// apart from the string's content.
		/// </summary>
		internal string WidthRadius;
		internal bool WidthRadiusSpecified;
		internal string HeightRadius;
		internal bool HeightRadiusSpecified;
		internal string StartAngle;
		internal bool StartAngleSpecified;
		internal string SwingAngle;
		internal bool SwingAngleSpecified;
	}
}
