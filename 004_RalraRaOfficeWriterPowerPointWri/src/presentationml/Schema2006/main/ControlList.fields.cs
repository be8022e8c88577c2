// Fields of ControlList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ControlList
	{
		/// <summary>
		/// The controls are OleObject entries, kept in list order.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.OleObject> Controls;
	}
}
