/*
 * Base for table parts that remember the reader's element when they are built and later recognise
 * that same element again. The constructor stores the element and keeps a copy as Source.
 * CanHandle fires only on the identical element object and then takes a copy as Target. Opening,
 * writing, advancer lookup and binding all forward to the content object of type TContent.
 */
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal abstract partial class ElementContainer<TContent> : BookmarkSource, IResettable where TContent : ContentBase
	{
		public ElementContainer(XmlNodeReader reader, Table table, TemplateContext context)
			: base(context)
		{
			startElement = ((ElementWrapper<ElementContext>)reader).Current();
			ownerTable = table;
			source = ((ElementWrapper<ElementContext>)reader).Current().Copy();
		}

		/// <summary>
		/// True whenever the container is not empty.
		/// </summary>
		public override bool ByteConverter
		{
			get
			{
				return !IsEmpty();
			}
		}

		public ElementContext Source
		{
			get
			{
				return source;
			}
		}

		public ElementContext Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}

		/// <summary>
		/// There is nothing to reset here; the explicit interface member forwards to this method.
		/// </summary>
		public void Reset()
		{
		}

		void IResettable.Reset()
		{
			this.Reset();
		}

		protected override bool CanHandle(XmlNodeReader reader)
		{
			// Compares references, so an equal but separate element object does not match.
			if (((ElementWrapper<ElementContext>)reader).Current() == startElement)
			{
				target = ((ElementWrapper<ElementContext>)reader).Current().Copy();
				return true;
			}
			return false;
		}

		protected override void Open(ContentWriter writer)
		{
			OpenChild(content, writer);
		}

		public override void Write(XmlWriter writer, WriteOptions options)
		{
			content.Write(writer, options);
		}

		public override void Write(XmlWriter writer)
		{
			content.Write(writer);
		}

		/// <summary>
		/// Hands over the current entry list and starts a fresh empty one, so entries added
		/// afterwards stay out of the returned list.
		/// </summary>
		public LinkedSequence<BookmarkSource.BookmarkEntry> DetachChildren()
		{
			LinkedSequence<BookmarkSource.BookmarkEntry> result = entries;
			entries = new LinkedSequence<BookmarkSource.BookmarkEntry>();
			return result;
		}

		public bool TryGetAdvancer(BindingKey key, out IBindingAdvancer advancer)
		{
			return content.TryGetAdvancer(key, out advancer);
		}

		public void Bind(BindingKey key, int index)
		{
			content.Bind(key, index);
		}
	}
}
