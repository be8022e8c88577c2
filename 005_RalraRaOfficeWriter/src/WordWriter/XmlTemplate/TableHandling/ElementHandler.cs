/*
 * Writes one template element around its fields. Open resolves the source element through the
 * writer. Write then emits that element's start tag, the base content and a closing tag.
 */
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal partial class ElementHandler : ContentBase
	{
		public ElementHandler(Bookmark bookmark, ElementContext elementContext, ElementContext target, LinkedSequence<BookmarkSource.BookmarkEntry> entries, FieldSource fieldSource, TemplateContext context)
			: base(bookmark, target, entries, context)
		{
			sourceContext = elementContext;
			fields = fieldSource;
		}

		/// <summary>
		/// Resolving happens before the base opens, since Write later depends on resolvedElement.
		/// </summary>
		protected override void Open(ContentWriter writer)
		{
			resolvedElement = writer.Resolve(sourceContext);
			base.Open(writer);
			((ElementWrapper<WordElement>)writer).Current();
		}

		public override void Write(XmlWriter writer, WriteOptions options)
		{
			resolvedElement.WriteStart(writer);
			base.Write(writer, options);
			writer.WriteEndElement();
		}

		protected override void WriteContent(XmlWriter writer)
		{
			fields.Write(writer);
		}

		/// <summary>
		/// Left empty because Write closes the element itself.
		/// </summary>
		protected override void WriteEnd(XmlWriter writer)
		{
		}
	}
}
