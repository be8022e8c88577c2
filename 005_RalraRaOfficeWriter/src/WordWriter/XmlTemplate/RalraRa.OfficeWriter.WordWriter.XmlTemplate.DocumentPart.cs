using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	/// <summary>
	/// Document Part is the master object in the template description for the document XML.  ALL descriptions will be a child of a Document Part.
	/// </summary>
	class DocumentPart : XmlBlock
	{
		private bool isDocument;
		public bool IsDocument
		{
			get { return isDocument; }
		}

		private bool isHeader;
		public bool IsHeader
		{
			get { return isHeader; }
		}

		private bool isFooter;
		public bool IsFooter
		{
			get { return isFooter; }
		}

		private PathToElement lastParagraphEnd;
		private PathToElement pathToBody;

		/// <summary>
		/// This constructor is the first step in the template pipeline for documents.  It only walks the Xml without touching the data.
		/// </summary>
		public DocumentPart(XmlPreProcessingReader reader, 
			WordWriterPropertyBag propertyBag, MaxDrawingId maxDrawingId, 
			Dictionary<string, string> groupAliases)
			: base(new DocumentPartProperties(propertyBag, maxDrawingId, groupAliases))
		{
			// PreProcess sets the isDocument, isHeader and isFooter flags and lastParagraphEnd,
			// and the code below depends on them.
			this.PreProcess(reader);
			this.Filters = reader.Filters;
			// Comment references are placed after the last paragraph end seen. In a document, they
			// go before the final child so they stay inside the body.
			if (this.documentPartProperties.CommentReferences.HasComments)
			{
				if (isDocument)
					children.InsertBeforeLast(new PathToBlock(lastParagraphEnd, this.documentPartProperties.CommentReferences));			
				else
					AddChild(lastParagraphEnd,
						this.documentPartProperties.CommentReferences);
			}
		}

		public Queue<XmlProcessingReader.IFilter> Filters { get; private set; }

		public DocumentPartProperties Properties
		{
			get { return documentPartProperties; }
		}

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			// The first w:body, w:hdr or w:ftr reached fixes pathToBody, which the global bookmark
			// methods then wrap.
			if (!IsDocument && reader.Name == "w:body")
			{
				pathToBody = reader.Path.Clone();
				isDocument = true;
			}
			if (!IsHeader && reader.Name == "w:hdr")
			{
				pathToBody = reader.Path.Clone();
				isHeader = true;
			}
			if (!IsFooter && reader.Name == "w:ftr")
			{
				pathToBody = reader.Path.Clone();
				isFooter = true;
			}

			if (reader.Name == "w:p")
			{
				// A paragraph's end is marked either by its closing tag or by a self-closing w:p.
				if (reader.IsEmptyElement || reader.NodeType == XmlNodeType.EndElement)
				{
					lastParagraphEnd = reader.Path.Clone();
				}
			}

			return false;
		}


		protected override void Process(XmlProcessingReader reader, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			CopyingProcess(reader, writer, binaryDataStorage);
		}

		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			throw new InvalidOperationException("Document Level Block does not have a processing read method");
		}


		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			throw new InvalidOperationException("Document Level Block does not have a processing write method");
		}


		public override void Rewrite(XmlWriter writer)
		{
			throw new InvalidOperationException("Document Level Block cannot be rewritten");
		}

		public void Process(XmlProcessingReader reader, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage,
			WordTemplateData wordTemplateData)
		{
			// Blocks must be bound to data, and the data sources preiterated, before the copying
			// pass streams the XML.
			Data.DataParameter p = new Data.DataParameter(wordTemplateData);
			this.UpdateBlocksWithData(p);
			p.PreiterateDataSources();
			this.Process(reader, writer, binaryDataStorage);
			writer.Flush();
		}

		/// <summary>
		/// Everything collected so far becomes the content of a single global repeat block, which
		/// spans from the body start to the end of the body element.
		/// </summary>
		public void SetGlobalBookmark()
		{
			PathToElement pathToEnd = pathToBody.Clone();
			// Exiting the body path gives the position just after the body element closes, which
			// is where the repeat ends.
			pathToEnd.Exit();
 
			XmlGlobalRepeatBlock globalRepeat = new XmlGlobalRepeatBlock(pathToEnd, children, documentPartProperties);
   
			children = new FastMergeLinkedList<XmlBlock.PathToBlock>();
			children.Add(new PathToBlock(pathToBody, globalRepeat));
		}

		public void SetGlobalHeaderFooterBookmark(bool isHeader)
		{
			PathToElement pathToEnd = pathToBody.Clone();
			pathToEnd.Exit();
 
            XmlGlobalHeaderFooterRepeatBlock globalRepeat = new XmlGlobalHeaderFooterRepeatBlock(pathToEnd, children, documentPartProperties, isHeader);

            children = new FastMergeLinkedList<XmlBlock.PathToBlock>();
			children.Add(new PathToBlock(pathToBody, globalRepeat));
		}
	}


	/// <summary>
	/// This class is created when we find the &lt;!$$ Global ...&gt; comment, 
	/// it is responsible for wrapping the entire document into a &lt;w:bookmarkStart,
	/// and like all XmlRepeatBlock nodes, it will be responsible for rewriting the data
	/// so the bookmark will be formatted properly.
	/// </summary>
	class XmlGlobalRepeatBlock : XmlRepeatBlock
	{
		public XmlGlobalRepeatBlock(PathToElement endPath, FastMergeLinkedList<XmlBlock.PathToBlock> children, DocumentPartProperties documentPartProperties)
			: base(new BookmarkTags.BookmarkInformation(MSWordMailMergeBookmarkAnalyzer.GLOBAL_BOOKMARK_NAME), endPath, children, documentPartProperties)
		{
		}

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			throw new InvalidOperationException("Global Repeat Block does not have a pre-processing method");
		}


		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			// Consumes the body start element itself, which ProcessingWrite writes again before
			// the repeated content.
			reader.Read();
			base.ProcessingRead(reader);
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			writer.WriteStartElement("w:body");
			base.ProcessingWrite(writer, binaryDataStorage);
		}

		protected override void WriteZeroRepetitions(XmlWriter writer)
		{
			// An empty paragraph is written so the body still holds a paragraph when there are no
			// data rows.
			writer.WriteStartElement("w:p");
			writer.WriteEndElement();
		}

		protected override void WriteBeforeFirstRepetition(XmlWriter writer)
		{
		}
	}






	/// <summary>
	/// This class is created when we find the &lt;!$$ GlobalHeader ...&gt;, &lt;!$$ GlobalFooter ...&gt; comment, 
	/// it is responsible for wrapping the entire header or footer into a &lt;w:bookmarkStart,
	/// and like all XmlRepeatBlock nodes, it will be responsible for rewriting the data
	/// so the bookmark will be formatted properly.
	/// </summary>
	class XmlGlobalHeaderFooterRepeatBlock : XmlRepeatBlock
	{
		bool isHeader;
		const string CommentString = "<splitheaderfooter/>";
		/// <summary>
		/// This static counter is shared by all instances, so each header or footer block gets a
		/// distinct bookmark name suffix.
		/// </summary>
		static int _bookmarkCount = 0; 

			
		public XmlGlobalHeaderFooterRepeatBlock(PathToElement endPath, FastMergeLinkedList<XmlBlock.PathToBlock> children, 
			DocumentPartProperties documentPartProperties, bool header)
			: base(new BookmarkTags.BookmarkInformation(MSWordMailMergeBookmarkAnalyzer.GLOBAL_HF_BOOKMARK_NAME + _bookmarkCount), endPath, children, documentPartProperties)
		{
			this.isHeader = header;
			_bookmarkCount++;
			// A split marker element is written between repetitions.
			this.betweenRepetitions = new XmlFragment();
			this.betweenRepetitions.Append(new XmlWholeElement(new XmlTextReader(new StringReader(CommentString))));
		
		}

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			throw new InvalidOperationException("Global Header/Footer Repeat Block does not have a pre-processing method");
		}


		protected override void ProcessingRead(XmlProcessingReader reader)
		{
			reader.Read();
			base.ProcessingRead(reader);
		}

		public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
		{
			XmlTags.WriteHeaderFooter(writer, isHeader);
			base.ProcessingWrite(writer, binaryDataStorage);
		}

		protected override void WriteZeroRepetitions(XmlWriter writer)
		{
			writer.WriteStartElement("w:p");
			writer.WriteEndElement();
		}

		protected override void WriteBeforeFirstRepetition(XmlWriter writer)
		{
		}
	}




}
