// Fields of PositionAlignElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PositionAlignElement
	{
		/// <summary>
		/// Pos and Algn are strings with Specified flags; DeepCopy returns the CloneElement copy
		/// cast to this type.
		/// </summary>
		internal string Pos;
		internal bool PosSpecified;
		internal string Algn;
		internal bool AlgnSpecified;
		internal PositionAlignElement DeepCopy() { return (PositionAlignElement)CloneElement(); }
	}
}
