/*
 * Turns a regex Match, found in a slice of document text, into ElementModel ranges at document
 * positions. The constructor shifts the whole match by the slice offset. getElement builds
 * sub-ranges for capture groups relative to that match.
 */
using System.Text.RegularExpressions;

namespace RalraRa.OfficeWriter.WordWriter
{

	internal sealed class SearchMatchModel
	{
        public int GroupCount
        {
            get
            {
                return _match.Groups.Count;
            }

        }

		private readonly ElementModel _elementMatch;
		private readonly Match _match;
		
		public SearchMatchModel(int offset, ElementModel parent, Match match)
		{
			_match = match;

			Group fullMatch = _match.Groups[0];


			int matchStart = offset + fullMatch.Index;
			// With offset 100, Index 5 and Length 3, the match covers 105 to 108.
			int matchEnd = offset + fullMatch.Index + fullMatch.Length;

			_elementMatch = new ElementModel(matchStart, matchEnd, parent);
		}

		public ElementModel getElement(int groupIndex)
		{
			if(groupIndex == 0)
				return _elementMatch;

			int whole = _match.Groups[0].Index;
			Group part = _match.Groups[groupIndex];
			
			// Group positions are taken relative to the whole match. A group at Index 7 with
			// length 2, in a match at Index 5, gives 2 to 4, which are then added to the match
			// element's start.
			int partStart = part.Index - whole;
			int partEnd = (part.Index + part.Length) - whole;

			return new ElementModel(_elementMatch.StartInternal + partStart,_elementMatch.StartInternal + partEnd, _elementMatch);
		}

		public string group(int index )
		{
			return getElement(index).Text;
		}

		public ElementModel getElement()
		{
			return getElement(0);
		}


		public void replace(string str)
		{
			ElementModel em = getElement(0);
			em.ReplaceText(str);
		}
	}
}
