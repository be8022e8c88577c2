// Fields of BuildParagraph2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class BuildParagraph2
	{
		internal string mSpid;
		internal bool mSpidSpecified;
		internal uint mGrpId;
		internal bool mGrpIdSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter mUIExpand;
		internal bool mUIExpandSpecified;
		/// <summary>
		/// mSpid, mGrpId and mUIExpand match BuildGraphic, but the build attribute here is named
		/// mBuild, with its own flag.
		/// </summary>
		internal string mBuild;
		internal bool mBuildSpecified;
		/// <summary>
		/// mBldLvl is a uint with a flag, because level 0 is a legal value.
		/// </summary>
		internal uint mBldLvl;
		internal bool mBldLvlSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter mAnimBg;
		internal bool mAnimBgSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter mAutoUpdateAnimBg;
		internal bool mAutoUpdateAnimBgSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter mRev;
		internal bool mRevSpecified;
		internal string mAdvAuto;
		internal bool mAdvAutoSpecified;
		/// <summary>
		/// mTmplLst has no Specified flag, so only its reference shows whether it is present.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TemplateListElement mTmplLst;
	}
}
