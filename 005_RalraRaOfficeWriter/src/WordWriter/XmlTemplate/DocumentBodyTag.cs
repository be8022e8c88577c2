/*
 * Wraps the base bookmark template's output in a Word w:body element, drops content ahead of the
 * element, and writes empty paragraphs as bare w:p elements.
 */
using System.Xml;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal class DocumentBodyTag : BookmarkTemplateBase
	{
		public DocumentBodyTag(DocumentContext context, LinkedSequence<TemplateSource.TemplateItem> templateItems, TemplateContext scanContext)
			: base(new Bookmark(BookmarkNames.ClbBeginTagName), context, templateItems, scanContext)
		{
		}

        /// <summary>
        /// The cast throws unless the context is an ElementWrapper&lt;WordElement&gt;, and leading
        /// content is discarded before base preparation runs.
        /// </summary>
        protected override void PrepareElement(WriteContext writeContext)
        {
            ((ElementWrapper<WordElement>)writeContext).DiscardLeadingContent();

            base.PrepareElement(writeContext);
        }

		public override void WriteBodyStart(XmlWriter xwriter, PartWriter partWriter)
		{
			// Opened here but not closed, so the base class's body output lands inside w:body.
			xwriter.WriteStartElement("w:body");
			base.WriteBodyStart(xwriter, partWriter);
		}	
		protected override void WriteEmptyParagraph(XmlWriter xwriter)
		{
			xwriter.WriteStartElement("w:p");
			xwriter.WriteEndElement(); //keep the xml WF!		
		}

		protected override void WriteTrailer(XmlWriter xwriter)
		{
		}

	}

}
