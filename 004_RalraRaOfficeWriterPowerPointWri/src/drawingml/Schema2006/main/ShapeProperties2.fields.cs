// Fields of ShapeProperties2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeProperties2
	{
		/// <summary>
		/// blackWhiteMode is a string with a Specified flag marking whether it was given.
		/// </summary>
		internal string blackWhiteMode;
		internal bool blackWhiteModeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D2 xfrm;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IgnoredElement noFill;
		/// <summary>
		/// fillKind picks among the six fill fields; BlipFill comes first, so fillKind holds
		/// BlipFill until assigned, whether or not blipFill is set.
		/// </summary>
		internal enum FillKind { BlipFill, GradientFill, GroupFill, NoFill, PatternFill, SolidFill }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice solidFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFill gradFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFill2 blipFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PatternFill pattFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill grpFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EffectList effectLst;
		/// <summary>
		/// effectKind defaults to EffectDag, its first member; compared with ShapeProperties this
		/// type has no geometry choice and no shape3d field.
		/// </summary>
		internal enum EffectKind { EffectDag, EffectList }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Blip2 effectDag;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Scene3DProperties scene3d;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extLst;
		/// <summary>
		/// fillKind and effectKind are separate from the fill and effect fields they pick, so
		/// changing a fill field does not change fillKind.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties2.FillKind fillKind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties2.EffectKind effectKind;
	}
}
