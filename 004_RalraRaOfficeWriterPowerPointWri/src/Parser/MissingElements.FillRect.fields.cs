// Field half of FillRect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillRect
	{
		internal FillRect CloneFillRect() { return (FillRect)CloneElement(); }
		internal FillRect fwe() { return (FillRect)CloneElement(); }
		internal FillRect DeepCopy() { return (FillRect)CloneElement(); }
		internal FillRect CopyFillRect() { return (FillRect)CloneElement(); }
	}
}
