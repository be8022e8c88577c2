// Fields of AnimationChildList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class AnimationChildList
	{
		/// <summary>
		/// Every node list here is a ChoiceList whose second type argument is ElementBase, the same
		/// element type as the children list.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ParallelTiming, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> parallelNodes;
		/// <summary>
		/// children is a plain List of ElementBase, the base type named in every ChoiceList field
		/// of this class.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> children;
		/// <summary>
		/// The element types don't match the field names. sequenceNodes holds TimingNode and
		/// exclusiveNodes holds SequenceTiming, so check the type argument before adding to a list.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingNode, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> sequenceNodes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SequenceTiming, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> exclusiveNodes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimateNode, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> animateNodes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimateColorNode, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> animateColorNodes;
		/// <summary>
		/// animateEffectNodes holds SlideTransition items, not an effect node type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SlideTransition, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> animateEffectNodes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.MotionElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> animateMotionNodes;
		/// <summary>
		/// animateRotationNodes holds AnimateBehavior, and animateScaleNodes on the next line holds
		/// AnimateZoomBehavior.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimateBehavior, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> animateRotationNodes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimateZoomBehavior, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> animateScaleNodes;
		/// <summary>
		/// commandNodes holds CommandBehavior items.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommandBehavior, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> commandNodes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SetAnimation, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> setNodes;
		/// <summary>
		/// audioNodes holds AudioMediaNode, which carries an isNarration flag and a MediaCommand.
		/// videoNodes holds the separate VideoMediaNode type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AudioMediaNode, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> audioNodes;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.VideoMediaNode, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> videoNodes;
		/// <summary>
		/// extraData is typed object, so its content is not constrained by this class.
		/// </summary>
		internal object extraData;
	}
}
