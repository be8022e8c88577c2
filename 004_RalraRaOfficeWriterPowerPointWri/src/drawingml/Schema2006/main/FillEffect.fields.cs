// Fields of FillEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillEffect
	{
		/// <summary>
		/// An enum field defaults to its first member, so a new instance reports BlipFill until
		/// Kind is assigned.
		/// </summary>
		internal enum FillKind { BlipFill, GradientFill, GroupFill, NoFill, PatternFill, SolidFill }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice SolidFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill GroupFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFill GradientFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PatternFill PatternFill;
		/// <summary>
		/// Kind names which of the fill fields applies. By type, GroupFill holds a NoFill, NoFill
		/// holds an IgnoredElement, SolidFill holds a ColorChoice and BlipFill holds a BlipFill2,
		/// so read each field by its declared type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillEffect.FillKind Kind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IgnoredElement NoFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFill2 BlipFill;
	}
}
