// Fields of IntValueElement2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class IntValueElement2
	{
		/// <summary>
		/// Val defaults to 0, so ValSpecified marks whether it was actually set.
		/// </summary>
		internal int Val;
		internal bool ValSpecified;
	}
}
