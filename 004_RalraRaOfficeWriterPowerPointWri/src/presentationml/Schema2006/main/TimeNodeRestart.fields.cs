// Fields of TimeNodeRestart.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeNodeRestart
	{
		internal string m_val;
		/// <summary>
		/// Companion flag of the string m_val.
		/// </summary>
		internal bool m_valSpecified;
	}
}
