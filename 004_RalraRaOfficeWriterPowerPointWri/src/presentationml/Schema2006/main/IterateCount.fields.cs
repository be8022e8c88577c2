// Fields of IterateCount.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class IterateCount
	{
		/// <summary>
		/// A uint cannot be null, so m_valSpecified is what marks presence.
		/// </summary>
		internal uint m_val;
		internal bool m_valSpecified;
	}
}
