// Fields of NonVisualShapeProps.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualShapeProps
	{
		/// <summary>
		/// TextBoxValue is a BooleanConverter flagged by HasTextBox. SpLocks is a ShapeLocks and
		/// ExtLst an ExtensionList2, both null until set.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter TextBoxValue;
		internal bool HasTextBox;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeLocks SpLocks;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 ExtLst;
	}
}
