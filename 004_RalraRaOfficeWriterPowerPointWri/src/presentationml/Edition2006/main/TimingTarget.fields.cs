// Fields of TimingTarget.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TimingTarget
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement slideTarget;
		/// <summary>
		/// TargetKind is in alphabetical order, so Ink is 0, and an unassigned targetKind reads as
		/// Ink.
		/// </summary>
		internal enum TargetKind { Ink, Shape, Slide, Sound }
		/// <summary>
		/// shapeTarget is a ShapeBuild, soundTarget a drawingml EmbedReference, inkTarget a
		/// SubShapeElement and slideTarget a SkippedElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ShapeBuild shapeTarget;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbedReference soundTarget;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SubShapeElement inkTarget;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind targetKind;
	}
}
