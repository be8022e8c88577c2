/*
 * Base class for a bookmarked part of a table. The constructor records the depth and a clone of
 * the path of the preprocessing reader at the start element. During preprocessing, the first
 * element at the same depth sets endPath. Reading, writing, rewriting and data binding are all
 * delegated to processor, an XmlRepeatBlock of type T. The part is ignored when the base ignores
 * it, when info is null or when info says to ignore it. IsBookmark is the opposite of Ignore.
 */
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal abstract class XmlTablePart<T> : XmlBlock, IXmlRepeatBlock where T : XmlRepeatBlock
	{
		protected readonly XmlTable containingTable;
		private readonly int startDepth;
		private readonly PathToElement startPath;
		private PathToElement endPath;
		protected BookmarkInformation info;
		protected T processor;

		public XmlTablePart(XmlPreProcessingReader reader, XmlTable containingTable, DocumentPartProperties documentPartProperties)
			: base(documentPartProperties)
		{
			// Stores the depth used to recognise the matching element in PreProcessElement.
			startDepth = reader.Depth;
			this.containingTable = containingTable;
			startPath = reader.Path.Clone();
		}

		public override bool IsBookmark
		{
			get { return !Ignore; }
		}

		public override bool Ignore
		{
			get { return base.Ignore || info == null || info.Ignore; }
		}

		public PathToElement StartPath
		{
			get { return startPath; }
		}

		public PathToElement EndPath
		{
			get { return endPath; }
			set { endPath = value; }
		}

		public void SetAsIgnored()
		{
		}

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			if (reader.Depth == startDepth)
			{
				// An element at the starting depth ends this part. Its path is stored as endPath
				// and the method returns true. Deeper elements return false.
				endPath = reader.Path.Clone();
				return true;
			}
			return false;
		}

		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			// Hands the reader to processor through the base overload that takes the child block.
			ProcessingRead(processor, reader);
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			processor.ProcessingWrite(writer, binaryDataStorage);
		}

		public override void Rewrite(XmlWriter writer)
		{
			processor.Rewrite(writer);
		}

		public FastMergeLinkedList<XmlBlock.PathToBlock> MoveChildren()
		{
			// Hands the current children list to the caller and leaves this part with a new, empty
			// list.
			FastMergeLinkedList<XmlBlock.PathToBlock> moved = children;
			children = new FastMergeLinkedList<XmlBlock.PathToBlock>();
			return moved;
		}

		public bool SetGroupData(DataParameter data, out IRepeatingAdvancer groupAdvancer)
		{
			return processor.SetGroupData(data, out groupAdvancer);
		}

		public void SetData(DataParameter data, int maxRepetitions)
		{
			processor.SetData(data, maxRepetitions);
		}

		public RalraRa.OfficeWriter.Shared.DataSource DataSource
		{
			get { return processor.DataSource; }
		}
	}
}
