/*
 * Wraps a hyperlink field of the document as an element, exposing a Hyperlink wrapper and the URL
 * taken from the quoted part of its field code. The group's start, middle and end positions split
 * the field into code and result ranges for its children and ignored characters.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Models a hyperlink field
    /// </summary>
	internal sealed class HyperlinkModel : FieldModel
	{

		public HyperlinkModel(WWDocument document, ElementModel parent, FieldDescriptorGroup group, int subDocStartCp) : base(document, parent, group, subDocStartCp)
		{
		}
		public override Element Interface
		{
			get
			{
				return new Hyperlink(this);
			}
		}
		public string UrlString
		{
			get
			{
				string code = base.Code;
				int firstLink = code.IndexOf("\"");
				int secondLink = code.IndexOf("\"", firstLink + 1);
				// With fewer than two quotes the whole code is returned; for code HYPERLINK "abc"
				// \o the text between the first two quotes, abc, is returned.
				return (firstLink == - 1 || secondLink == - 1) ? code : code.Substring(firstLink + 1, secondLink - (firstLink + 1));
			}
		}

		public override Element.Type ElementType
		{
			get
			{
				return Element.Type.Hyperlink;

			}
		}
		public override string CodeInternal
		{
			get
			{
				int middlecp = _group.MiddleCp;
				return _doc.text(_start + 1, middlecp-1); // +1 or -1 to offset the grouping start and end
			}
		}

		public override ElementModel[] Children
		{
			get
			{
				// The code range lies between the start and middle marks, and the result range
				// runs after the middle mark; children list the code's inline elements first, then
				// the result's.
				ElementModel code = new ElementModel(_group.StartCp+1, _group.MiddleCp-1, this);
				ElementModel value = new ElementModel(_group.MiddleCp+1, _group.EndCp, this);
				ElementModel[] codeColl = code.InlineElements;
				ElementModel[] valueColl = value.InlineElements;
				ElementModel[] elems = new ElementModel[codeColl.Length+valueColl.Length];
				Array.Copy(codeColl,elems, codeColl.Length);
				Array.Copy(valueColl, 0, elems, codeColl.Length, valueColl.Length);
				return elems;

			}
		}
		
		/// <summary>
		/// This overrides the getIgnoredCharacters by adding the middle field to the list of
		/// ignored characters.
		/// </summary>
		protected internal override FastMergeLinkedList<int> GetIgnoredCharacters()
		{
			FastMergeLinkedList<int> l = new FastMergeLinkedList<int>();
			if (_group.Middle != null) // hyperlinks don't always have middles.
				l.Add(AbsoluteMiddleCp - 1);
			l.AddAll(base.GetIgnoredCharacters());
			return l;
		}
	}
}
