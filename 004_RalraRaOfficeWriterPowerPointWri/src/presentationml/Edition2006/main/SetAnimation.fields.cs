// Fields of SetAnimation.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SetAnimation
	{
		/// <summary>
		/// targetValue is a ValueChoice, whose ValueKind2 enum lists Bool, Color, Float, Int and
		/// String, and commonBehavior is a CommonBehavior.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice targetValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonBehavior commonBehavior;
	}
}
