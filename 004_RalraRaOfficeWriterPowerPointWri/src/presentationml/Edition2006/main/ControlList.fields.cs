// Fields of ControlList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ControlList
	{
		/// <summary>
		/// Each control is an OleObject, and the List keeps insertion order.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.OleObject> controls;
	}
}
