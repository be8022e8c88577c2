// Fields of SetTarget.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SetTarget
	{
		/// <summary>
		/// by, from and to are ints, so each has-flag is what tells an absent value from 0.
		/// </summary>
		internal int byValue;
		internal bool hasBy;
		internal int fromValue;
		internal bool hasFrom;
		internal int toValue;
		internal bool hasTo;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.AnimationBehavior behavior;
	}
}
