// Fields of WheelTransition.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class WheelTransition
	{
		/// <summary>
		/// A uint cannot be null, so spokesSpecified is what tells an absent count from 0.
		/// </summary>
		internal uint spokes;
		internal bool spokesSpecified;
	}
}
