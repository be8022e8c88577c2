// Fields of BuildGraphic.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class BuildGraphic
	{
		/// <summary>
		/// Each attribute is paired with a Specified flag. mGrpId needs its flag because 0 is a
		/// valid uint.
		/// </summary>
		internal string mSpid;
		internal bool mSpidSpecified;
		internal uint mGrpId;
		internal bool mGrpIdSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter mUIExpand;
		internal bool mUIExpandSpecified;
		internal string mBld;
		internal bool mBldSpecified;
	}
}
