/*
 * Repeats the content of an element. While reading, everything up to contentStartPath is copied
 * into startFragment, the base reads the repeated children, and one more node is consumed. While
 * writing, startFragment is replayed, the base writes its repetitions, and the open element is
 * closed. With zero repetitions, the supplied fragment is written instead, and nothing extra is
 * written before the first repetition.
 */
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal class XmlRepeatElementContent : XmlRepeatBlock
	{
		private readonly PathToElement contentStartPath;
		private readonly XmlWritable zeroRepetitionsFragment;
		private XmlFragment startFragment;

		public XmlRepeatElementContent(BookmarkInformation info, PathToElement contentStartPath, PathToElement endPath, FastMergeLinkedList<XmlBlock.PathToBlock> children, XmlWritable zeroRepetitionsFragment, DocumentPartProperties documentPartProperties)
			: base(info, endPath, children, documentPartProperties)
		{
			this.contentStartPath = contentStartPath;
			this.zeroRepetitionsFragment = zeroRepetitionsFragment;
		}

		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			// Captures the element's leading markup up to contentStartPath, so that it can be
			// written once, ahead of the repetitions.
			startFragment = reader.CopyUntilPath(contentStartPath);
			base.ProcessingRead(reader);
			// Consumes the node that follows the repeated children.
			reader.Read();
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			startFragment.WriteTo(writer);
			base.ProcessingWrite(writer, binaryDataStorage);
			// Closes the element that startFragment opened.
			writer.WriteEndElement();
		}

		protected override void WriteZeroRepetitions(XmlWriter writer)
		{
			zeroRepetitionsFragment.WriteTo(writer);
		}

		protected override void WriteBeforeFirstRepetition(XmlWriter writer)
		{
		}
	}
}
