// Fields of Background.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class Background
	{
		/// <summary>
		/// hasBwMode flags whether bwMode, the last field, was given.
		/// </summary>
		internal bool hasBwMode;
		/// <summary>
		/// kind records which of backgroundProperties and styleReference applies; each choice has
		/// its own field.
		/// </summary>
		internal enum BackgroundKind { Properties, StyleReference }
		/// <summary>
		/// Until it is set, kind is Properties, because that is the enum's first member.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.Background.BackgroundKind kind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BackgroundProperties backgroundProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StyleReferenceElement styleReference;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlackWhiteMode bwMode;
	}
}
