/*
 * Builds the model of one table cell while an XmlPreProcessingReader walks the cell's XML, and
 * registers the cell with its XmlTable between StartCell and EndCell. The constructor sorts any
 * bookmark tags at the start of the cell into child blocks, records where the cell ends and keeps
 * the start XML of its first paragraph. Repeat later combines those children and that paragraph
 * XML into an XmlRepeatElementContent processor.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal class XmlTableCell : XmlTablePart<XmlRepeatElementContent>
	{
		private readonly PathToElement contentStartPath;
		private SplittingList<XmlBlock.PathToBlock> blocksAfter;
		private XmlFragment paragraphXml;

		public XmlTableCell(XmlPreProcessingReader reader, XmlTable containingTable,
			FastMergeLinkedList<XmlBookmarkStart> startTags, DocumentPartProperties documentPartProperties) : base(reader, containingTable, documentPartProperties)
		{
			// Tells the table the cell is open before any child is read; EndCell at the end of the
			// constructor closes it.
			containingTable.StartCell(this);

			ElementProperties.TableCellElementProperty cellElementProperty = reader.Properties.TableCell;

			TagClump startClump;
			if (startTags.Count == 0)
			{
				startClump = new TagClump(reader, documentPartProperties);
				contentStartPath = startClump.StartPath;
			}
			else
			{
				startClump = new TagClump(reader, startTags, documentPartProperties);
				contentStartPath = startClump.StartPath;
			}

			if (startClump.StartCount > 0)
			{
				var cellBookmark = new XmlBookmark(reader, startClump, documentPartProperties);
				// When the bookmark runs to the end of the cell, its start tags are recorded as
				// ended by the cell, and this branch makes no PreProcess call.
				if (cellBookmark.EndedByEndCellTag)
				{
					foreach (XmlBookmarkStart withStartTag in startClump.StartTags)
					{
						BookmarkStartTagsEndedByEndOfCell.Add(withStartTag);
					}
					startClump.PurgeTags();
					if (startClump.PointsToActualTags)
					{
						AddChild(startClump.StartPath, startClump);
					}
					AddChild(startClump.StartPath, cellBookmark);
				}
				else
				{
					// Otherwise the children are added in this order: the tags before the
					// bookmark, the bookmark, then its end tags unless they are marked Ignore;
					// only after that is the rest of the cell pre-processed.
					if (cellBookmark.StartTagsBefore != null)
					{
						AddChild(cellBookmark.StartTagsBefore.StartPath, cellBookmark.StartTagsBefore);
					}
					AddChild(cellBookmark.StartPath, cellBookmark);
					if (!cellBookmark.EndTags.Ignore)
					{
					    var endTags = (TagClump) cellBookmark.EndTags;
					    AddChild(endTags.StartPath, endTags);
					}
					PreProcess(reader);
				}
			}
			else
			{
				if (startClump.PointsToActualTags)
				{
					AddChild(startClump.StartPath, startClump);
				}
				PreProcess(reader);
			}

			EndPath = reader.Path.Clone();

			if (cellElementProperty.AllConsumed)
			{
				AddChild(EndPath.Clone(), new EnsureBlockElementBlock(documentPartProperties, cellElementProperty));
			}

			// End tags left in the start clump are handed to the table and then purged from the
			// clump.
			containingTable.AddEndTags(startClump.EndTags);
			startClump.PurgeEndTags();

			// Falls back to the cell's first paragraph when none was captured, as happens in the
			// branch that skips PreProcess.
			if (paragraphXml == null)
			{
				paragraphXml = cellElementProperty.FirstParagraph.StartXml;
			}

			EndedByEndCellTag = false;
			containingTable.EndCell();
		}

		public FastMergeLinkedList<XmlBlock.PathToBlock> BlocksAfter
		{
			get { return siblings; }
			set { siblings = value; }
		}

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			// Keeps only the first paragraph start met inside the cell; later paragraphs fail the
			// null check.
			if (paragraphXml == null && reader.Properties.InParagraph)
			{
				paragraphXml = reader.Properties.Paragraph.StartXml;
			}
			return base.PreProcessElement(reader);
		}

		public override bool HandleBookmarkEndTags(XmlPreProcessingReader reader, ITagClump tags)
		{
			containingTable.HandleBookmarkEndTags(reader, tags);
			tags.PurgeEndTags();
			// Added as a child only when the clump holds end tags alone and is not ignored; the
			// cast requires such a clump to be a TagClump. The method returns false in every case.
			if (tags.StartCount == 0 && !tags.Ignore)
			{
				var endClump = ((TagClump) tags);
				AddChild(endClump.StartPath, endClump);
			}
			return false;
		}

		public void Repeat(BookmarkInformation info)
		{
			this.info = info;
			name = info.Name;
			// Without captured paragraph XML, a w:p start element built with an empty string array
			// is passed in its place.
			if (paragraphXml != null)
			{
				paragraphXml.AppendEndElement();
				processor = new XmlRepeatElementContent(info, contentStartPath, EndPath, children, paragraphXml, documentPartProperties);
			}
			else
			{
				processor = new XmlRepeatElementContent(info, contentStartPath, EndPath, children,
					new XmlStartElement("w:p", new string[0]), documentPartProperties);
			}
		}
	}
}
