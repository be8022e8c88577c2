// Fields of BackgroundProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class BackgroundProperties
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter shadeToTitleValue;
		/// <summary>
		/// hasShadeToTitle records whether shadeToTitleValue was set.
		/// </summary>
		internal bool hasShadeToTitle;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IgnoredElement noFillProperties;
		/// <summary>
		/// FillKind has six members, one for each fill field here. fillChoice is typed by it and
		/// starts at BlipFill, the zero value.
		/// </summary>
		internal enum FillKind { BlipFill, GradientFill, GroupFill, NoFill, PatternFill, SolidFill }
		/// <summary>
		/// solidFillProperties uses the drawingml ColorChoice, not the presentationml ColorChoice
		/// class in this namespace.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice solidFillProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFill gradientFillProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFill2 blipFillProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PatternFill patternFillProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill groupFillProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EffectList effectListProperties;
		/// <summary>
		/// EffectKind has two members. effectChoice starts at EffectDag, the zero value, until
		/// assigned.
		/// </summary>
		internal enum EffectKind { EffectDag, EffectList }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Blip2 effectDagProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BackgroundProperties.FillKind fillChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BackgroundProperties.EffectKind effectChoice;
		/// <summary>
		/// extensionListProperties is the Edition2006 ExtensionList, not the
		/// ModifiableExtensionList that shape classes use.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ExtensionList extensionListProperties;
	}
}
