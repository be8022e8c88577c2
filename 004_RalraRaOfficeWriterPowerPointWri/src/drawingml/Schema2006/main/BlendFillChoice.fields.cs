// Fields of BlendFillChoice.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlendFillChoice
	{
		/// <summary>
		/// blendSet pairs with blend at the end of the class, which is a BlendMode rather than a
		/// string.
		/// </summary>
		internal bool blendSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill noFill;
		/// <summary>
		/// FillKind has one member for each of the six fill fields here, and fillKind below holds
		/// one of these values.
		/// </summary>
		internal enum FillKind { BlipFill, GradFill, GrpFill, NoFill, PattFill, SolidFill }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice3 solidFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFillProperties gradFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFillProperties blipFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PatternFill pattFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlendFillChoice.FillKind fillKind;
		/// <summary>
		/// grpFill reuses the NoFill type, the same type as noFill above.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill grpFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BlendMode blend;
	}
}
