/*
 * Gathers a run of adjacent bookmarkStart and bookmarkEnd elements from a Word part into one
 * block, with one PathToElement per tag held in a double-ended stack. The constructor takes in the
 * consecutive bookmark tags after any start tags carried over from earlier clumps. It then drops
 * each start that finds a matching end in this same clump. Later, GetStartTag on one clump calls
 * PopFirstEndTag on another, taking a start path from the back of its own stack and an end path
 * from the front of the other. When processing, the source tags are skipped and the remaining end
 * tags are written before the start tags.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags
{
	internal class TagClump : XmlBlock, ITagClump
	{
		private readonly IList<XmlBookmarkEnd> endTags;
		/// <summary>
		/// Carried-over and new start paths are appended at the back. End paths also go at the
		/// back, except those lifted to the paragraph's parent, which go at the front.
		/// </summary>
		private readonly DoubleSidedStack<PathToElement> paths;
		private readonly IList<XmlBookmarkStart> startTags;
		/// <summary>
		/// Counts every bookmark element consumed from the source, including ones later paired off
		/// and removed; ProcessingRead skips exactly this many.
		/// </summary>
		private readonly int containedTags;
		private bool inParagraph;
		private readonly ParagraphElementProperty paragraph;
		private readonly PathToElement startPath;
		private readonly bool pointsToActualTags;
		private bool alreadyAdded;

		public TagClump(XmlPreProcessingReader reader, DocumentPartProperties documentPartProperties)
			: this(reader, new FastMergeLinkedList<XmlBookmarkStart>(), documentPartProperties)
		{ }

		public TagClump(XmlPreProcessingReader reader, FastMergeLinkedList<XmlBookmarkStart> startTagsBeforeThis, DocumentPartProperties documentPartProperties)
			: this(reader, startTagsBeforeThis, reader.Path.Clone(), documentPartProperties)
		{ }

		public TagClump(XmlPreProcessingReader reader, FastMergeLinkedList<XmlBookmarkStart> startTagsBeforeThis, PathToElement overridePath, DocumentPartProperties documentPartProperties)
			: base(documentPartProperties)
		{
			// Carried-over starts come first in startTags, and each gets its own clone of
			// overridePath, which defaults to the reader's current path.
			startTags = startTagsBeforeThis.ToList();
			int priorStartTags = startTags.Count;

			inParagraph = false;
			startPath = reader.Path.Clone();
			paths = new DoubleSidedStack<PathToElement>();
			for (int i = 0; i < priorStartTags; i++)
			{
				paths.Add(overridePath.Clone());
			}
			inParagraph = reader.Properties.InParagraph;
			if (inParagraph)
			{
				paragraph = reader.Properties.Paragraph.Clone();
				if (!paragraph.Ended)
				{
					// The handler marks the paragraph ended and unsubscribes itself, so it runs at
					// most once.
					reader.ParagraphEnded += ParagraphEnded;
				}
			}
			endTags = new List<XmlBookmarkEnd>();
			containedTags = 0;
			EndTagsInParagraph = inParagraph && paragraph.HasContent;

			// In a paragraph that has no content yet, end-tag paths are lifted to the paragraph's
			// parent; with content, they stay inside it.
			bool moveEndTagsToParent = inParagraph && !paragraph.HasContent;
			if (ParseBookmarkTag(reader, moveEndTagsToParent))
			{
				containedTags++;
			}
			else
			{
				// The current node was no bookmark tag, so the start path is taken after peeking
				// instead.
				reader.Peek();
				startPath = reader.Path.Clone();
			}

			while (reader.Peek() && ParseBookmarkTag(reader, moveEndTagsToParent))
			{
				reader.Read();
				containedTags++;
			}
			// get the end p tag, if it exists, so its destroyed, and we can also know that the story part ends, so we can
			// do the needed replacment for start or end page break (fake empty paragraph preceeded)
			if (reader.IsStartTag("w:p") && !reader.IsEmptyElement)
			{
				paragraph = reader.Properties.Paragraph;
			}
			// Example: starts [1, 2] and ends [2]. Start 2 pairs with end 2, and both are removed
			// along with one path from each end of the stack. Start 1 finds no end, so the loop
			// stops.
			RemoveEmptyBookmarks();
			// This is based on the consumed count rather than the remaining lists, so a clump
			// whose tags all paired off still counts as pointing to tags.
			pointsToActualTags = containedTags > 0;
		}

		/// <summary>
		/// Records a bookmark start or end element and returns true, reading once past it when it
		/// is non-empty. Returns false for other names or non-element nodes such as end tags.
		/// </summary>
		private bool ParseBookmarkTag(XmlPreProcessingReader reader, bool moveEndTagsToParent)
		{
			if (reader.Name == "w:bookmarkStart")
			{
				if (reader.IsEmptyElement)
				{
					AddBookmarkStart(reader);
					return true;
				}
				if (reader.NodeType == XmlNodeType.Element)
				{
					AddBookmarkStart(reader);
					reader.Read();
					return true;
				}
			}
			else if (reader.Name == "w:bookmarkEnd")
			{
				if (reader.IsEmptyElement)
				{
					AddBookmarkEnd(reader, moveEndTagsToParent);
					return true;
				}
				if (reader.NodeType == XmlNodeType.Element)
				{
					AddBookmarkEnd(reader, moveEndTagsToParent);
					reader.Read();
					return true;
				}
			}
			return false;
		}
		private void AddBookmarkEnd(XmlPreProcessingReader reader, bool moveEndTagsToParent)
		{
			var endTag = new XmlBookmarkEnd(reader);
			endTags.Add(endTag);
			if (moveEndTagsToParent)
			{
				endTag.Path.MoveToParent();
				paths.AddFirst(endTag.Path);
			}
			else
			{
				paths.Add(endTag.Path);
			}
		}
		private void AddBookmarkStart(XmlPreProcessingReader reader)
		{
			var startTag = new XmlBookmarkStart(reader);
			startTags.Add(startTag);
			paths.Add(startTag.Path);
		}

		private void ParagraphEnded(XmlPreProcessingReader reader)
		{
			paragraph.Ended = true;
			reader.ParagraphEnded -= ParagraphEnded;
		}

		private void RemoveEmptyBookmarks()
		{
			XmlBookmarkStart matched;
			do
			{
				PathToElement path;
				matched = GetStartTag(this, out path);
			} while (matched != null);
		}

		public int StartCount { get { return startTags.Count; } }
		public int EndCount { get { return endTags.Count; } }
		public bool InParagraph { get { return inParagraph; } }
		public bool EndTagsInParagraph { get; private set; }
		public ParagraphElementProperty Paragraph { get { return paragraph; } }
		public PathToElement StartPath { get { return startPath; } }
		public bool InTable { get { return false; } } // by itself, a tag clump can't know if it's in a table
		public IEnumerable<XmlBookmarkStart> StartTags { get { return startTags; } }
		public IEnumerable<XmlBookmarkEnd> EndTags { get { return endTags; } }

		public override bool Ignore { get { return base.Ignore || !PointsToActualTags || AlreadyAdded; } }

		private int ContainedTags
		{
			get { return containedTags; }
		}

		// empty TagClumps are not considered for TC testing and setting in XmlTemplatePart
		public bool PointsToActualTags
		{
			get { return pointsToActualTags; }
		}

		public bool AlreadyAdded
		{
			get { return alreadyAdded; }
			set { alreadyAdded = value; }
		}

		/// <summary>
		/// Lifts every tracked path to its parent so the tags sit beside the paragraph rather than
		/// inside it. Paths move only if the clump was in a paragraph; InParagraph is false
		/// afterwards either way.
		/// </summary>
		public void MoveToParagraphStartTag()
		{
			if (InParagraph)
			{
				foreach (PathToElement path in paths)
				{
					path.MoveToParent();
				}
				inParagraph = false;
			}
			else
			{
				inParagraph = false;
			}
		}

		/// <summary>
		/// Walks this clump's starts from last to first, asking endClump for its first end tag with
		/// the same id. On a match, the start takes the path popped from the back of this clump's
		/// stack and is removed. Returns null with a null endPath when nothing matches.
		/// </summary>
		public XmlBookmarkStart GetStartTag(ITagClump endClump, out PathToElement endPath)
		{
			for (int i = startTags.Count - 1; i >= 0; i--)
			{
				if (endClump.PopFirstEndTag(startTags[i].id, out endPath))
				{
					XmlBookmarkStart start = startTags[i];
					start.Path = paths.PopLast();
					startTags.RemoveAt(i);
					return start;
				}
			}
			endPath = null;
			return null;
		}
		public bool PopFirstEndTag(int id, out PathToElement endPath)
		{
			for (int i = 0; i < endTags.Count; i++)
			{
				if (id == endTags[i].id)
				{
					endTags.RemoveAt(i);
					endPath = paths.PopFirst();
					return true;
				}
			}
			endPath = null;
			return false;
		}

		public void PurgeTags()
		{
			startTags.Clear();
			endTags.Clear();
		}
		public void PurgeEndTags()
		{
			endTags.Clear();
		}

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			// overiden to prevent preporocessing from occuring for bookmarks
			// to get real pre-processing to happen, use clumps.
			throw new InvalidOperationException("PreProcessElement should not be called for TagClump");
		}
		/// <summary>
		/// Skips the consumed source elements, paired-off ones included; the output comes only from
		/// ProcessingWrite.
		/// </summary>
		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			for (int i = 0; i < ContainedTags; i++)
			{
				reader.SkipElement();
			}
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			// write end tags before start tags, so duplicate ids do not overlap
			foreach (XmlBookmarkEnd tag in endTags)
			{
				tag.WriteTo(writer);
			}

			foreach (XmlBookmarkStart tag in StartTags)
			{
				tag.Info.WriteStartTag(writer);
			}
		}
		public override void Rewrite(XmlWriter writer)
		{
		}
		public static bool IsStart(XmlPreProcessingReader reader)
		{
			return reader.IsStartTag("w:bookmarkStart") || reader.IsStartTag("w:bookmarkEnd");
		}
	}
}
