// Field half of IterateCount, written from the uses in IterateCount.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class IterateCount
	{
		internal uint m_val;
		internal bool m_valSpecified;
	}
}
