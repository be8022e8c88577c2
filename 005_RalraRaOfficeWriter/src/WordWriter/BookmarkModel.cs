/*
 * Models a named bookmark range as an ElementModel and tells the base class whether to push back
 * paragraphs and text. That flag is true only when the bookmark's text ends in whitespace. An
 * empty range leaves the flag false.
 */
using System;

namespace RalraRa.OfficeWriter.WordWriter
{

	internal sealed class BookmarkModel:ElementModel
	{
		private readonly bool _grow;
		private readonly System.String _name;
		
		public BookmarkModel(System.String name, int start, int end, WWDocument doc, int subDocType):base(start, end, doc, subDocType, 0)
		{
			_name = name;
			if (end - start > 0)
			{
				System.String s = text();
				char lastchar = s[s.Length - 1];
				
				_grow = System.Char.IsWhiteSpace(lastchar);
			}
		}
		
		
		public override Element Interface
		{
			get
			{
				return new Bookmark(this);
			}
			
		}
		public System.String Name
		{
			get
			{
				return _name;
			}			
		}
		
		protected override bool pushbackParagraphs()
		{
			return _grow;
		}
		
		protected override bool pushbackText()
		{
			return _grow;
		}
	}
}
