// Fields of EffectContainer.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class EffectContainer
	{
		/// <summary>
		/// containerType and containerName are strings, each with a Specified flag that starts
		/// false.
		/// </summary>
		internal string containerType;
		internal bool containerTypeSpecified;
		internal string containerName;
		internal bool containerNameSpecified;
		/// <summary>
		/// nestedContainer has the same type as its owner, so containers form a chain that ends at
		/// null. alphaModulation also reaches an EffectContainer through ColorContainer.transform.
		/// Code that walks or copies these fields must handle that depth.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EffectContainer nestedContainer;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StyleReference effectReference;
		/// <summary>
		/// Field types do not follow names here. softEdge is a GlowEffect, while glow is a
		/// ColorChoice7. reflection is an OuterShadowEffect2, alphaInverse a ColorChoice4, and
		/// luminance a BrightnessContrastEffect. grayscale is an EmptyFillChoice. Go by the
		/// declared type when reading or setting these fields.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ThresholdEffect alphaBiLevel;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.UnknownElement alphaCeiling;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PlaceholderElement alphaFloor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice4 alphaInverse;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorContainer alphaModulation;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BiLevelEffect biLevel;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlendEffect blend;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlurEffect blur;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChangeEffect colorChange;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillProperties fill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlendFillChoice fillOverlay;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmptyFillChoice grayscale;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslAdjustment hsl;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShadowEffect innerShadow;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect outerShadow;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadowEffect2 reflection;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TileOffset relativeOffset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GlowEffect softEdge;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Matrix2D transform;
		/// <summary>
		/// effects is a list of ICopyable, an interface that BrightnessContrastEffect implements.
		/// Because the list is typed by that interface, it can hold any such effect alongside the
		/// single-valued fields. It is null until assigned.
		/// </summary>
		internal System.Collections.Generic.List<ICopyable> effects;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AmountAttribute alphaModulationFixed;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.RadiusAttribute alphaOutset;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AlphaAttribute alphaReplace;
		/// <summary>
		/// colorReplace is a ColorChoice6, whose enum defaults to Scrgb. duotone is a
		/// ColorChoiceSequence holding six typed lists.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6 colorReplace;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoiceSequence duotone;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice7 glow;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BrightnessContrastEffect luminance;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetShadowEffect presetShadow;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HueEffect tint;
	}
}
