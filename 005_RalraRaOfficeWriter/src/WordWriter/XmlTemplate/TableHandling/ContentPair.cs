/*
 * Holds the two segment sequences that a table span's content build returns. TableNode appends the
 * primary sequence and then the secondary one.
 */
using RalraRa.OfficeWriter.Shared;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal partial struct ContentPair
	{
		public LinkedSequence<FieldNode.Segment> GetPrimary()
		{
			return primary;
		}

		public LinkedSequence<FieldNode.Segment> GetSecondary()
		{
			return secondary;
		}

		public ContentPair(LinkedSequence<FieldNode.Segment> primary, LinkedSequence<FieldNode.Segment> secondary)
		{
			this.primary = primary;
			this.secondary = secondary;
		}
	}
}
