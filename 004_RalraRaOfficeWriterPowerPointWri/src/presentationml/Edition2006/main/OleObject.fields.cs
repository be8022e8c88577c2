// Fields of OleObject.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class OleObject
	{
		internal string name;
		internal bool nameSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter showAsIcon;
		internal bool showAsIconSet;
		internal string relId;
		internal bool relIdSet;
		/// <summary>
		/// imgW and imgH are signed ints, each with a Set flag, since an unassigned one reads as 0.
		/// </summary>
		internal int imgW;
		internal bool imgWSet;
		internal int imgH;
		internal bool imgHSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Picture2 pic;
		/// <summary>
		/// Copy casts the result of CloneElement to OleObject. A null result passes through as
		/// null, and a result of any other type throws InvalidCastException.
		/// </summary>
		internal OleObject Copy() { return (OleObject)CloneElement(); }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ExtensionList extLst;
	}
}
