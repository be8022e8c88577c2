/*
 * Models a merge field element, extracts its field name from the field code, and lets the code be
 * replaced in place in the document text.
 */
using System;
namespace RalraRa.OfficeWriter.WordWriter
{

    /// <summary>
    /// Models a merge field
    /// </summary>
	internal sealed class MergeFieldModel : FieldModel
	{

        public MergeFieldModel(WWDocument document, ElementModel parent, FieldDescriptorGroup group, int subDocStartCp) : base(document, parent, group, subDocStartCp)
		{
		}
		public override Element Interface
		{
			get
			{
				return new MergeField(this);
			}
		}
		public string FieldName
		{
			get
			{
				string s = base.CodeInternal;
				string delimiter = "  ";
				// A double space is preferred as delimiter, else a single space past any leading
				// one; for " MERGEFIELD Name \* x" this finds index 11 and returns Name, ending at
				// the next space.
				int index = s.IndexOf(delimiter);
				if (index == - 1)
				{
					delimiter = " ";
					index = s.IndexOf(delimiter);

					// see if the delimiter is the first char and remove it.
					if (index == 0 && s.Length > 1)
						index = s.IndexOf(delimiter, 1);
				}
				int space = s.IndexOf(' ', index + delimiter.Length);
				if (space == - 1)
					return s.Substring(index + delimiter.Length, s.Length - (index + delimiter.Length));
				else
					return s.Substring(index + delimiter.Length, space - (index + delimiter.Length));
			}
		}

		public override Element.Type ElementType
		{
			get
			{
				return Element.Type.MergeField;
			}
		}
		public new string Code
		{
			get { return base.Code; }
			set
			{
				// The old code is read first so its length is known for the deletion before the
				// new text goes in at the same start.
				string source = Code;
				textPieceTable.delete(_start, source.Length);
				fireTextDeleted(_start, source.Length);
				insertTextAt(value,_start);
			}
		}

    }

}
