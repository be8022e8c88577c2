// Fields of TimeNodeSound.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeNodeSound
	{
		/// <summary>
		/// m_loop is an OnOffConverter with flag m_loopSpecified; m_snd, a drawingml
		/// EmbeddedReference, has no flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter m_loop;
		internal bool m_loopSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbeddedReference m_snd;
	}
}
