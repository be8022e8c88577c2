/*
 * Emits a header/footer section in place of a bookmark, with the bookmark named through a counter
 * shared by every instance. The tag builds its own one-element template. On output it discards
 * leading content, writes the section, then hands off to the base class.
 */
using System.Xml;

using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal class SplitHeaderFooterTag : BookmarkTemplateBase
	{
		/// <summary>
		/// Appended to the bookmark name, then incremented, so the first tag built gets suffix 0
		/// and the next gets 1.
		/// </summary>
		private static int s_currentSplit;

		bool _threePart = false;

		public SplitHeaderFooterTag(
            DocumentContext context,
            LinkedSequence<TemplateSource.TemplateItem> templateItems, 
			TemplateContext scanContext,
			bool threePart)
			: base (new Bookmark(BookmarkNames.SplitHeaderFooterTagName + s_currentSplit),
            context, 
            templateItems, 
            scanContext)
		{
			this._threePart = threePart;
            s_currentSplit++;
			// make up some XML to match our other tags
	        template = new TemplateLoader();
	        template.Load(new XmlTemplateReader(new XmlTextReader(new System.IO.StringReader("<splitheaderfooter/>"))));
        }

        protected override void PrepareElement(WriteContext writeContext)
        {
            ((ElementWrapper<WordElement>)writeContext).DiscardLeadingContent();

            base.PrepareElement(writeContext);
        }

        public override void WriteBodyStart(XmlWriter xwriter, PartWriter partWriter)
        {
            // The threePart flag passed at construction is handed to the section writer, before
            // any base body output.
            TemplateWriter.WriteHeaderFooterSection(xwriter, _threePart);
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
