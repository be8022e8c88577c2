// Fields of SetBehavior.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SetBehavior
	{
		/// <summary>
		/// Five string attributes with has-flags, kept unparsed; unlike in SetTarget, by, from and
		/// to are strings here.
		/// </summary>
		internal string byValue;
		internal bool hasBy;
		internal string fromValue;
		internal bool hasFrom;
		internal string toValue;
		internal bool hasTo;
		internal string calcMode;
		internal bool hasCalcMode;
		internal string valueType;
		internal bool hasValueType;
		/// <summary>
		/// commonBehavior holds the shared behavior; tavList is its list of values.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.AnimationBehavior commonBehavior;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeAnimateValueList tavList;
	}
}
