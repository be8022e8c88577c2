/*
 * Repeats the elements between a bookmark's start and end tags, which are written through info.
 * The start tag comes from WriteBeforeFirstRepetition, or from WriteZeroRepetitions after the
 * columns are cleared. The end tag is written after the base output.
 */
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal class XmlRepeatElementsBetween : XmlRepeatBlock
	{
		private readonly BookmarkInformation info;

		public XmlRepeatElementsBetween(BookmarkInformation info, FastMergeLinkedList<XmlBlock.PathToBlock> children, PathToElement endPath, DocumentPartProperties documentPartProperties)
			: base(info, endPath, children, documentPartProperties)
		{
			this.info = info;
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			base.ProcessingWrite(writer, binaryDataStorage);
			info.WriteEndTag(writer);
		}

		protected override void WriteZeroRepetitions(XmlWriter writer)
		{
			// Clears the bookmark's columns before its start tag is written when there are no
			// repetitions.
			info.ClearColumns();
			info.WriteStartTag(writer);
		}

		protected override void WriteBeforeFirstRepetition(XmlWriter writer)
		{
			info.WriteStartTag(writer);
		}
	}
}
