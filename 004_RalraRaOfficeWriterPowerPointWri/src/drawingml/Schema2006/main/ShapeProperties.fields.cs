// Fields of ShapeProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeProperties
	{
		/// <summary>
		/// bwMode is a string; hasBwMode records whether it was given.
		/// </summary>
		internal string bwMode;
		internal bool hasBwMode;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D transform;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.CustomGeometry customGeometry;
		/// <summary>
		/// geometryChoice selects between customGeometry and presetGeometry; Custom is the first
		/// member, so it holds Custom until assigned.
		/// </summary>
		internal enum GeometryChoiceType { Custom, Preset }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IgnoredElement noFill;
		/// <summary>
		/// fillChoice selects one of six fill fields; Blip is the first member, so a
		/// ShapeProperties whose fillChoice is never set names blipFill even when that field is
		/// null.
		/// </summary>
		internal enum FillChoiceType { Blip, Gradient, Group, None, Pattern, Solid }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice solidFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFill gradientFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFill2 blipFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PatternFill patternFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill groupFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineProperties outline;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EffectList effectList;
		/// <summary>
		/// effectChoice selects effectDag or effectList; it defaults to Dag, the first member.
		/// </summary>
		internal enum EffectChoiceType { Dag, List }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Blip2 effectDag;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Scene3DProperties scene3d;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Shape3DProperties shape3d;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
		/// <summary>
		/// The three choice fields are kept apart from the fields they select, and each starts at
		/// its enum's first member, so a chosen field and its selector are set separately.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties.GeometryChoiceType geometryChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties.FillChoiceType fillChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties.EffectChoiceType effectChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetGeometry presetGeometry;
		/// <summary>
		/// Duplicate returns the CloneElement copy cast to ShapeProperties.
		/// </summary>
		internal ShapeProperties Duplicate() { return (ShapeProperties)CloneElement(); }
	}
}
