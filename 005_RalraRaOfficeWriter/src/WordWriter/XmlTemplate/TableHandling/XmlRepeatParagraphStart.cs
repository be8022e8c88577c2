/*
 * Repeats content that begins inside a paragraph. While reading, the paragraph's start tag, the
 * whitespace after it and, when present, the following w:pPr element are copied into startFragment
 * before the base reads its children. While writing, the fragment is replayed and the base output
 * is wrapped in the bookmark's start and end tags. This keeps the paragraph properties ahead of
 * the bookmark. Both repetition hooks are empty because the tags are written unconditionally.
 */
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal class XmlRepeatParagraphStart : XmlRepeatBlock
	{
		private readonly BookmarkInformation info;
		private XmlFragment startFragment;

		public XmlRepeatParagraphStart(BookmarkInformation info, PathToElement endPath, FastMergeLinkedList<XmlBlock.PathToBlock> children, DocumentPartProperties documentPartProperties)
			: base(info, endPath, children, documentPartProperties)
		{
			this.info = info;
		}

		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			startFragment = new XmlFragment();
			reader.CopyStartTag(startFragment);
			reader.CopyWhitespace(startFragment);
			// Only a w:pPr element directly after the start tag and whitespace is kept with the
			// paragraph start.
			if (reader.Name == "w:pPr")
			{
				reader.CopyElement(startFragment);
			}
			base.ProcessingRead(reader);
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			startFragment.WriteTo(writer);
			info.WriteStartTag(writer);
			base.ProcessingWrite(writer, binaryDataStorage);
			info.WriteEndTag(writer);
		}

		protected override void WriteZeroRepetitions(XmlWriter writer)
		{
		}

		protected override void WriteBeforeFirstRepetition(XmlWriter writer)
		{
		}
	}
}
