/*
 * Models a Word bookmark range as a repeatable block. Construction pre-processes the reader, and
 * matching end tags arrive through HandleBookmarkEndTags. That method either closes this bookmark
 * or, when the start clump still holds other start tags, splits off a nested XmlBookmark and makes
 * it a child. Both constructors then choose the zeroRepetitions and betweenRepetitions fragments
 * from whether the start and end tags sit inside paragraphs. EndParagraphEnded revises that choice
 * once the end paragraph has ended and consumed paragraphs are known. When written, the bookmark's
 * own start and end tags surround all repetitions.
 */
#region Using directives

using System.Xml;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;
#endregion

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal sealed class XmlBookmark : XmlRepeatBlock
	{
		#region Fields
		/// <summary>
		/// Markup written when the bookmark is repeated zero times, such as a closing tag for a
		/// paragraph that the start tags left open.
		/// </summary>
		private XmlFragment zeroRepetitions;

		private bool copyProperties;

		private bool copyStartTag;

		/// <summary>
		/// Start tags for this bookmark.  The start tags specified
		/// in the template used to generate this bookmark.
		/// </summary>
		private readonly ITagClump _startTags;

		/// <summary>
		/// End tags for this bookmark.
		/// </summary>
		private ITagClump endTags;

		/// <summary>
		/// Indicates that this bookmark's tags are not actual bookmark
		/// tags and should be ignored.
		/// </summary>
		private bool ignore;

		private bool copyEndTag;
		/// <summary>
		/// Start clump kept separate when the start path moves into a paragraph's content. The
		/// parent bookmark adds it as its own child.
		/// </summary>
		private readonly TagClump startTagsBefore;
		/// <summary>
		/// Whether the start and end positions lie inside a paragraph, after any move of the start
		/// or end tags.
		/// </summary>
		private bool _startsInParagraph;
		private bool _endsInParagraph;
		#endregion

		public XmlBookmark(XmlPreProcessingReader reader, ITagClump tags, DocumentPartProperties documentPartProperties)
			: this(reader, tags, new FastMergeLinkedList<PathToBlock>(), documentPartProperties)
		{

		}
		public XmlBookmark(XmlPreProcessingReader reader, ITagClump startTags, FastMergeLinkedList<PathToBlock> startChildren, DocumentPartProperties documentPartProperties)
			: base(documentPartProperties)
		{
			this.children.AddAll(startChildren);
			_startTags = startTags;

			// PreProcess collects children until the end tags are handled. Without an end path the
			// bookmark is ignored and nothing else is set up.
			this.PreProcess(reader);
			if (this.EndPath == null || this.Ignore)
			{
				this.ignore = true;
				return;
			}

			this.zeroRepetitions = new XmlFragment();
			this.betweenRepetitions = new XmlFragment();

			bool dontSetParent = false;
			this._startsInParagraph = _startTags.InParagraph;
			this._endsInParagraph = EndTags.EndTagsInParagraph;


			// Start inside a paragraph and end outside it. An empty start paragraph is absorbed by
			// moving the start to the paragraph start tag. Otherwise every later repetition
			// reopens the paragraph with its start XML, and zero repetitions only close it.
			if(_startTags.InParagraph && !EndTags.EndTagsInParagraph)
			{
				if(!_startTags.Paragraph.HasContent) //our case 94
				{
					_startTags.MoveToParagraphStartTag();
					this.StartPath.MoveToParent();
					this._startsInParagraph = false;
				}
				else
				{
					this.betweenRepetitions = _startTags.Paragraph.StartXml;
					this.zeroRepetitions.AppendEndElement();
				}
			}
			else if(!_startTags.InParagraph && EndTags.EndTagsInParagraph)
			{
				// Start outside a paragraph and end inside one. Start tags that have a paragraph
				// move the start path into its content and leave the clump for the parent, and
				// dontSetParent stops the clump from also being added here.
				if (_startTags.Paragraph != null) //case 212
				{
					this.startTagsBefore = _startTags as TagClump;
					this.StartPath = _startTags.Paragraph.PathToContent;
					_startsInParagraph = true;
					dontSetParent = true;
				}
				else if(!_startTags.PointsToActualTags && _startTags.InTable) //case 15.1.1.4
				{
					this._endsInParagraph = false;
					EndTags.MoveToParagraphStartTag(); //case 15.1.1.4
				}
				else
				{
					// Otherwise repetitions are separated by closing the paragraph, and zero
					// repetitions write its opening markup.
					this.betweenRepetitions.AppendEndElement();
					this.zeroRepetitions = EndTags.Paragraph.StartXml;
				}
			}

			// End tags inside a table are copied into the last fragment during processing.
			if (this.EndTags.InTable)
				copyEndTag = true;

			if(!dontSetParent && _startTags.PointsToActualTags && !_startTags.Ignore) //case 90 - adding bookmarks twice causes problems
			{
				// The start clump becomes the first child, ahead of all collected content.
				TagClump start = ((TagClump)_startTags);
				this.children.AddFirst(new PathToBlock(start.StartPath,start));
				start.AlreadyAdded = true;
			}


			// If the end paragraph is unknown or has already ended, the consumed-paragraph
			// adjustment runs now. Otherwise HandleBookmarkEndTags subscribes to ParagraphEnded
			// for it.
			if (endTags.Paragraph == null || endTags.Paragraph.Ended)
				EndParagraphEnded();
		}
		/// <summary>
		/// Builds a nested bookmark split off by HandleBookmarkEndTags. It takes the start tag's
		/// info and path, the outer bookmark's children so far, and the end clump, and applies the
		/// same paragraph rules as the reader constructor. The start clump is added here only when
		/// its empty paragraph is absorbed.
		/// </summary>
		XmlBookmark(XmlBookmarkStart startTag, ITagClump startTags,
			FastMergeLinkedList<PathToBlock> children, PathToElement endPath,
			ITagClump endTags, DocumentPartProperties documentPartProperties)
			:base(documentPartProperties)
		{
			this._startTags = startTags;
			this.Info = startTag.Info;
			this.StartPath = startTag.Path;
			this.children = children;
			this.endPath = endPath;
      this.endTags = endTags;

			this.zeroRepetitions = new XmlFragment();
			this.betweenRepetitions = new XmlFragment();

			this._startsInParagraph = _startTags.InParagraph;
			this._endsInParagraph = EndTags.EndTagsInParagraph;
			if(_startTags.InParagraph && !EndTags.EndTagsInParagraph)
			{
				if(!_startTags.Paragraph.HasContent) //our case 94
				{
					_startTags.MoveToParagraphStartTag();
					this._startsInParagraph = false;
					this.StartPath.MoveToParent();

					if (!_startTags.Ignore
						&& _startTags.PointsToActualTags) //case 90 - adding bookmarks twice causes problems
					{
						TagClump start= ((TagClump)_startTags);
						this.children.AddFirst(new PathToBlock(start.StartPath,start));
						start.AlreadyAdded = true;
					}
				}
				else
				{
					this.betweenRepetitions = _startTags.Paragraph.StartXml;
					this.zeroRepetitions.AppendEndElement();
				}
			}
			else if(!_startTags.InParagraph && EndTags.EndTagsInParagraph)
			{
				if (_startTags.Paragraph != null)
				{
					this.startTagsBefore = _startTags as TagClump;
					this.StartPath = _startTags.Paragraph.PathToContent;
					this._startsInParagraph = true;
				}
				else
				{
					this.betweenRepetitions.AppendEndElement();
					this.zeroRepetitions = EndTags.Paragraph.StartXml;
				}
			}

			if (this.EndTags.InTable)
				copyEndTag = true;

			if (endTags.Paragraph == null || endTags.Paragraph.Ended)
				EndParagraphEnded();
		}

		#region Properties
		public override bool Ignore
		{
			// True if the base class ignores the block or construction found no end path.
			get
			{
				return (base.Ignore || ignore);
			}
		}

		public ushort Id
		{
			get
			{
				return this.Info.Id;
			}
		}

		public ITagClump EndTags
		{
			get { return this.endTags; }
		}
		public TagClump StartTagsBefore
		{
			get { return this.startTagsBefore; }
		}
		#endregion

		/// <summary>
		/// Once a paragraph holding the start or end tags is consumed, its markup no longer needs
		/// balancing. If only one side's paragraph is consumed and the other side is still inside a
		/// paragraph that is not consumed, the fragments are rebuilt for that other side alone. In
		/// every other consumed case, both fragments become empty. If nothing is consumed, the
		/// earlier choice stands.
		/// </summary>
		private void EndParagraphEnded()
		{
      //if either type have been coalesced, then we need to adjust this bookmark so it doesnt consume paragraphs
      if (this._startsInParagraph && _startTags.Paragraph.ConsumableParagraph.Consumed)
      {
        if (this._endsInParagraph)
        {
          if (!EndTags.Paragraph.ConsumableParagraph.Consumed) //if start tag is consumed, but end tag whole paragraph
          {
            this.betweenRepetitions = new XmlFragment();
            this.betweenRepetitions.AppendEndElement();
            this.zeroRepetitions = EndTags.Paragraph.StartXml;
          }
          else //start & end still in paragraph tags
          {
            this.betweenRepetitions = new XmlFragment();
            this.zeroRepetitions = new XmlFragment();
          }
        }
        else //start in paragrah, end after
        {
          this.betweenRepetitions = new XmlFragment();
          this.zeroRepetitions = new XmlFragment();
        }
      }
      else if(this._endsInParagraph && EndTags.Paragraph.ConsumableParagraph.Consumed)
      {
        if (this._startsInParagraph)
        {
          if (!_startTags.Paragraph.ConsumableParagraph.Consumed) //if end tag is consumed, but start otherwise whole paragraph
          {
            this.betweenRepetitions = _startTags.Paragraph.StartXml;

            this.zeroRepetitions = new XmlFragment();
            this.zeroRepetitions.AppendEndElement();
          }
          else //start & end still in paragraph tags
          {
            this.betweenRepetitions = new XmlFragment();
            this.zeroRepetitions = new XmlFragment();
          }
        }
        else //end in, start outside?
        {
          this.betweenRepetitions = new XmlFragment();
          this.zeroRepetitions = new XmlFragment();
        }
      }
		}

		/// <summary>
		/// Handler for the reader's ParagraphEnded event. It unsubscribes itself, so the adjustment
		/// runs only once per subscription.
		/// </summary>
		public void EndParagraphEnded(XmlPreProcessingReader reader)
		{
			EndParagraphEnded();
			reader.ParagraphEnded -= EndParagraphEnded;
		}

		/// <summary>
		/// Collects a run of consecutive self-closing bookmark start and end tags, including the
		/// current node when it is one. Each following node is examined after Peek and consumed
		/// with Read only if it is such a tag. The first other node ends the scan without being
		/// read.
		/// </summary>
		public static void PeekBookmarkTags(XmlPreProcessingReader reader, out IList<XmlBookmarkStart> startTags, out IList<XmlBookmarkEnd> endTags)
		{
			startTags = new List<XmlBookmarkStart>();
			endTags = new List<XmlBookmarkEnd>();

			if (reader.IsEmptyElement)
			{
				if (reader.Name == "w:bookmarkStart")
				{
					startTags.Add(new XmlBookmarkStart(reader));
				}
				else if (reader.Name == "w:bookmarkEnd")
				{
					endTags.Add(new XmlBookmarkEnd(reader));
				}
			}

			while (reader.Peek())
			{
				if (reader.IsEmptyElement && reader.Name == "w:bookmarkStart")
				{
					startTags.Add(new XmlBookmarkStart(reader));
				}
				else if (reader.IsEmptyElement && reader.Name == "w:bookmarkEnd")
				{
					endTags.Add(new XmlBookmarkEnd(reader));
				}
				else
				{
					return;
				}

				reader.Read();
			}
		}

		/// <summary>
		/// GetStartTag matches the end clump to one of this bookmark's start tags and sets endPath.
		/// No match means the ranges overlap, and a DocxException is thrown.
		/// </summary>
		public override bool HandleBookmarkEndTags(XmlPreProcessingReader reader, ITagClump tags)
		{
			XmlBookmarkStart endTag = this._startTags.GetStartTag(tags, out endPath);

			if (endTag != null)
			{
				// Other start tags remain in the clump, so the matched tag closes a nested
				// bookmark. The nested bookmark takes over the children gathered so far and
				// becomes a child of this bookmark, which keeps waiting for its own end.
				if (this._startTags.StartCount > 0)
				{
					XmlBookmark nextBookmark = new XmlBookmark(endTag, this._startTags,
						this.children, endPath ,tags, documentPartProperties);

					if (nextBookmark.EndTags.Paragraph != null && !nextBookmark.EndTags.Paragraph.Ended)
						reader.ParagraphEnded += nextBookmark.EndParagraphEnded;

					this.children = new FastMergeLinkedList<PathToBlock>();
					if (nextBookmark.startTagsBefore != this._startTags
						&& nextBookmark.startTagsBefore != null)
					{
						this.AddChild(nextBookmark.startTagsBefore.StartPath, nextBookmark.startTagsBefore);
					}
					this.AddChild(nextBookmark.StartPath, nextBookmark);

					if (nextBookmark.endTags.StartCount == 0 //case 89
						&& !nextBookmark.endTags.Ignore)
					{
						TagClump endClump = (TagClump)nextBookmark.EndTags;
						AddChild(endClump.StartPath, endClump);
						endClump.AlreadyAdded = true;
					}

					// Leftover end tags in the same clump are matched by calling this method
					// again. Otherwise, start tags in the end clump are passed to
					// HandleBookmarkStartTags.
					if (tags.EndCount > 0)
					{
						return HandleBookmarkEndTags(reader, tags);
					}
					else if (nextBookmark.EndTags.StartCount > 0)
					{
						return HandleBookmarkStartTags(reader, nextBookmark.EndTags);
					}
					return false;
				}
				else
				{
					// No other start tags remain, so this bookmark ends here and takes the matched
					// tag's info and start path. It returns true below, whereas the nested case
					// returns false.
					this.Info = endTag.Info;
					this.StartPath = endTag.Path;

					endTags = tags;

					if (endTags.Paragraph != null && !endTags.Paragraph.Ended)
						reader.ParagraphEnded += EndParagraphEnded;

					// The end clump is added as a child unless the end path lies before the
					// clump's start or the clump is ignored.
					if(!endPath.IsBefore(tags.StartPath) //case 89
						&& !endTags.Ignore)
					{
						TagClump endClump = (TagClump)endTags;
						AddChild(endClump.StartPath, endClump);
						endClump.AlreadyAdded = true;
					}
				}
				return true;
			}
			else
			{
              throw new DocxException(StringResource.OverlappingRangesException + this.Name);
			}
		}

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			if (this.Info != null)
			{
				// We know that we are seeing an end tag now; there is no need to add 
				// such a tag to the children list, as it will be added by the 
				// HandleBookmarkEndTag method
				return true;
			}
			else
			{
				return false;
			}
		}

		public override void SetAsIgnored()
		{
			// Keeps the bookmark's own start and end tags in the output by adding one-shot writers
			// at the start of the children and at the end path.
			this.children.AddFirst(new PathToBlock(this.StartPath,new WriteDelegateOnce(this.Info.WriteStartTag, documentPartProperties)));
			this.AddChild(this.EndPath, new WriteDelegateOnce(this.Info.WriteEndTag, documentPartProperties));
		}

		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			base.ProcessingRead(reader);

			// After the base read, end tags inside a table are copied into the last fragment while
			// the reader has not passed its goal.
			if (!reader.AfterGoal
				&& this.copyEndTag)
			{
				reader.CopyTag(this.fragments[fragments.Count - 1]);
			}
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			// The start and end tags are written once, around all repetitions that the base class
			// writes.
			Info.WriteStartTag(writer);
			base.ProcessingWrite(writer, binaryDataStorage);
			Info.WriteEndTag(writer);
		}

		protected override void WriteZeroRepetitions(XmlWriter writer)
		{
			// Local bookmark references are no longer valid after processing (and they shouldn't be important)
			this.Info.ClearColumns();

			// Zero repetitions write only the paragraph-balancing markup. If any section break was
			// recorded, CopyPropertiesToNextBreak is called on the last one with the first as its
			// argument.
			this.zeroRepetitions.WriteTo(writer);
			if(this.lastSectionBreak != null)
				this.lastSectionBreak.CopyPropertiesToNextBreak(this.firstSectionBreak);
		}

		protected override void WriteBeforeFirstRepetition(XmlWriter writer)
		{
		}

		public override void HandleSectionBreak(LinkedListNode<XmlWholeElement> sectionProperties, PathToElement path, ParagraphElementProperty.IConsumableParagraph paragraph)
		{
			// The first break seen is kept in firstSectionBreak. Each break becomes
			// lastSectionBreak and a child at its path, so with a single break both fields hold
			// the same object.
			if (this.firstSectionBreak == null)
			{
				this.lastSectionBreak = this.firstSectionBreak = new XmlSectionBreak(sectionProperties, documentPartProperties, paragraph);
			}
			else
			{
				this.lastSectionBreak = new XmlSectionBreak(sectionProperties, documentPartProperties, paragraph);
			}
			this.AddChild(path, this.lastSectionBreak);
		}
		public override void HandleSectionProperties(LinkedListNode<XmlWholeElement> sectionProperties, PathToElement path)
		{
			// Applies the same first and last bookkeeping as HandleSectionBreak, for section
			// properties.
			if (this.firstSectionBreak == null)
			{
				this.lastSectionBreak = this.firstSectionBreak = new XmlSectionProperties(sectionProperties, documentPartProperties);
			}
			else
			{
				this.lastSectionBreak = new XmlSectionProperties(sectionProperties, documentPartProperties);
			}
			this.AddChild(path, this.lastSectionBreak);
		}

		public static bool IsStart(XmlPreProcessingReader reader)
		{
			// Only self-closing bookmark elements count as tags.
			return reader.IsEmptyElement
				&& reader.Name == "w:bookmarkStart";
		}

		public static bool IsEnd(XmlPreProcessingReader reader)
		{
			return reader.IsEmptyElement
				&& reader.Name == "w:bookmarkEnd";
		}

		public override string ToString()
		{
			return Info.ToString();
		}
	}
}
