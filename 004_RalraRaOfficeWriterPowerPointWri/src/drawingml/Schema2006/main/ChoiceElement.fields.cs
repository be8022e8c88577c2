// Fields of ChoiceElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ChoiceElement
	{
		/// <summary>
		/// This explicit IFillProperties member returns the cast clone. The cast throws if the
		/// clone lacks that interface.
		/// </summary>
		IFillProperties IFillProperties.Duplicate() { return (IFillProperties)CloneElement(); }
	}
}
