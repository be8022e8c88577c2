// Fields of TimeTemplate.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TimeTemplate
	{
		/// <summary>
		/// level is a uint paired with levelSpecified.
		/// </summary>
		internal uint level;
		internal bool levelSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList timeNodeList;
		/// <summary>
		/// DeepCopy casts CloneElement's result to TimeTemplate and throws InvalidCastException for
		/// any other type.
		/// </summary>
		internal TimeTemplate DeepCopy() { return (TimeTemplate)CloneElement(); }
	}
}
