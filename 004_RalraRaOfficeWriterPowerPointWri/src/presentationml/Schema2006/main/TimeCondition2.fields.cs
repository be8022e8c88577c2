// Fields of TimeCondition2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeCondition2
	{
		/// <summary>
		/// m_tm and m_fmla are strings with Specified flags; m_val has no flag and uses the
		/// Edition2006 ValueChoice type.
		/// </summary>
		internal string m_tm;
		internal bool m_tmSpecified;
		internal string m_fmla;
		internal bool m_fmlaSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice m_val;
	}
}
