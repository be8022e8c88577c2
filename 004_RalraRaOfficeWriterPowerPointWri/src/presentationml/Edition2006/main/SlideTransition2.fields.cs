// Fields of SlideTransition2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideTransition2
	{
		/// <summary>
		/// speed is a string with hasSpeed, and advanceOnClick is a BooleanConverter with
		/// hasAdvanceOnClick.
		/// </summary>
		internal string speed;
		internal bool hasSpeed;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter advanceOnClick;
		internal bool hasAdvanceOnClick;
		/// <summary>
		/// advanceTime is a uint, so it cannot be negative. An unset value reads as 0, which only
		/// hasAdvanceTime separates from an explicit 0.
		/// </summary>
		internal uint advanceTime;
		internal bool hasAdvanceTime;
		/// <summary>
		/// blinds, checker, comb and randomBar share DirectionProperties. cover and pull share
		/// ReadingDirection, cut and fade share ThroughBlankSetting, and push and wipe share
		/// DirectionAttribute.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionProperties blinds;
		/// <summary>
		/// TransitionKind has 21 members numbered 0 to 20 in declared order, so Blinds is 0 and
		/// Zoom is 20. Inserting a member shifts every later number.
		/// </summary>
		internal enum TransitionKind { Blinds, Checker, Circle, Comb, Cover, Cut, Diamond, Dissolve, Fade, Newsflash, Plus, Pull, Push, Random, RandomBar, Split, Strips, Wedge, Wheel, Wipe, Zoom }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionProperties checker;
		/// <summary>
		/// circle, diamond, dissolve, newsflash, plus, randomEffect and wedge are all typed
		/// SkippedElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement circle;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionProperties comb;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ReadingDirection cover;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ThroughBlankSetting cut;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement diamond;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement dissolve;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ThroughBlankSetting fade;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement newsflash;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement plus;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ReadingDirection pull;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionAttribute push;
		/// <summary>
		/// The field is named randomEffect while the enum member is named Random.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement randomEffect;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionProperties randomBar;
		/// <summary>
		/// soundAction is a SoundTiming and has no TransitionKind member of its own.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SoundTiming soundAction;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TransitionDirection split;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PresentationDirection strips;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement wedge;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.WheelTransition wheel;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.DirectionAttribute wipe;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TextDirection zoom;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList extLst;
		/// <summary>
		/// Unassigned, transitionKind reads as Blinds, the enum's 0 value, even when blinds itself
		/// is null.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideTransition2.TransitionKind transitionKind;
	}
}
