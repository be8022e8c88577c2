// Fields of LevelTimeNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class LevelTimeNode
	{
		/// <summary>
		/// m_lvl is a uint with its own flag, since 0 cannot mean absent; m_tnLst is the child
		/// list.
		/// </summary>
		internal uint m_lvl;
		internal bool m_lvlSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList m_tnLst;
	}
}
