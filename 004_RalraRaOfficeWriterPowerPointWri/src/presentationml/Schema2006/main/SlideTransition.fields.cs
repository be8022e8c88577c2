// Fields of SlideTransition.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideTransition
	{
		/// <summary>
		/// speed is a string, advanceOnClick an OnOffConverter and advanceTime a uint, and each has
		/// its own Specified flag.
		/// </summary>
		internal string speed;
		internal bool speedSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter advanceOnClick;
		internal bool advanceOnClickSpecified;
		internal uint advanceTime;
		internal bool advanceTimeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement plus;
		/// <summary>
		/// TransitionKind has 21 members, and each one has a field of the same name in this class.
		/// </summary>
		internal enum TransitionKind { Blinds, Checker, Circle, Comb, Cover, Cut, Diamond, Dissolve, Fade, Newsflash, Plus, Pull, Push, Random, RandomBar, Split, Strips, Wedge, Wheel, Wipe, Zoom }
		/// <summary>
		/// Several kinds share a type: blinds, checker, comb and randomBar are all ShowDirection.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ShowDirection blinds;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ShowDirection checker;
		/// <summary>
		/// circle, diamond, dissolve, newsflash, random, wedge and plus are all UnknownElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement circle;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ShowDirection comb;
		/// <summary>
		/// cover and pull share DirectionAttribute.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.DirectionAttribute cover;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement diamond;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement dissolve;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement newsflash;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.DirectionAttribute pull;
		/// <summary>
		/// push and wipe use the Schema2006 TextDirection, while zoom uses the Edition2006 class of
		/// the same simple name; these are two distinct types.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TextDirection push;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement random;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ShowDirection randomBar;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement wedge;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TextDirection wipe;
		/// <summary>
		/// soundAction is TimeNodeSounds and has no TransitionKind member of its own.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeNodeSounds soundAction;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions extensionList;
		/// <summary>
		/// As an enum field, transitionKind holds Blinds (value 0) until it is assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SlideTransition.TransitionKind transitionKind;
		/// <summary>
		/// cut and fade share the Edition2006 ThroughBlankSetting type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ThroughBlankSetting cut;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ThroughBlankSetting fade;
		/// <summary>
		/// strips uses the Edition2006 PresentationDirection type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PresentationDirection strips;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TextDirection zoom;
		/// <summary>
		/// split and wheel each have a type used by no other kind.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SplitTransition split;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.WheelTransition wheel;
	}
}
