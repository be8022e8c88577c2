// Fields of AnimationBehavior.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class AnimationBehavior
	{
		/// <summary>
		/// Seven string attributes follow, each with its has-flag. The values stay unparsed
		/// strings, so the flag, not the text, tells whether one was given.
		/// </summary>
		internal string additiveType;
		internal bool hasAdditive;
		internal string accumulateType;
		internal bool hasAccumulate;
		internal string transformType;
		internal bool hasTransformType;
		internal string fromValue;
		internal bool hasFrom;
		internal string toValue;
		internal bool hasTo;
		internal string byValue;
		internal bool hasBy;
		internal string rctxValue;
		internal bool hasRctx;
		internal string overrideType;
		internal bool hasOverride;
		/// <summary>
		/// The child elements come after the attribute pairs and have no flags of their own.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonTimeNode commonTimeNode;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TargetElement targetElement;
		/// <summary>
		/// attributeNameList comes from the Edition2006 namespace, unlike its two sibling children.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AttributeNameListElement attributeNameList;
	}
}
