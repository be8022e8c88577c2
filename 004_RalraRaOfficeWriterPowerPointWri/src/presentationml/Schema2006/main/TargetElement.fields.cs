// Fields of TargetElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TargetElement
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement sldTgt;
		/// <summary>
		/// TargetKind has four members: InkTarget, ShapeTarget, SlideTarget and SoundTarget, one
		/// for each target field.
		/// </summary>
		internal enum TargetKind { InkTarget, ShapeTarget, SlideTarget, SoundTarget }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbeddedReference sndTgt;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ShapeTarget spTgt;
		/// <summary>
		/// inkTgt is typed SubShape, and sndTgt is a drawingml EmbeddedReference.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SubShape inkTgt;
		/// <summary>
		/// As an enum field, __targetChoice holds InkTarget (value 0) until it is assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TargetElement.TargetKind __targetChoice;
	}
}
