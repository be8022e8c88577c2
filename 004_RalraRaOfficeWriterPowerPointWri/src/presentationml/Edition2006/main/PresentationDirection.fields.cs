// Fields of PresentationDirection.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PresentationDirection
	{
		/// <summary>
		/// The flag is declared before its value, the reverse of the order the other types use.
		/// </summary>
		internal bool directionSpecified;
		internal string direction;
	}
}
