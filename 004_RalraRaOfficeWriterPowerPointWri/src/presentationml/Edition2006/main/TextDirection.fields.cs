// Fields of TextDirection.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TextDirection
	{
		/// <summary>
		/// Direction is a string paired with HasDirection, in PascalCase, unlike the lowercase
		/// names in TransitionDirection.
		/// </summary>
		internal string Direction;
		internal bool HasDirection;
	}
}
