using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Reads the bookmarks of a Word document: names from the SttbfBkmk, starts from the Plcfbkf
	/// and ends from the Plcfbkl that each start's descriptor points to. For a mail merge the whole
	/// main text is one more bookmark, GLOBAL_BOOKMARK_NAME.
	/// </summary>
	internal sealed class MSWordMailMergeBookmarkAnalyzer : BookmarkAnalyzer
	{
		/// <summary>
		/// Bookmark names hold no spaces, so these names never meet a bookmark of the document.
		/// </summary>
		internal const string GLOBAL_BOOKMARK_NAME = "Global Bookmark";
		internal const string GLOBAL_HF_BOOKMARK_NAME = "Global HF Bookmark";

		private readonly List<string> mNames = new List<string>();
		private readonly List<int> mBeginCPs = new List<int>();
		private readonly List<int> mEndCPs = new List<int>();

		internal MSWordMailMergeBookmarkAnalyzer(WordRecordFIB aFIB, Stream aTableStream, bool aUseGlobalBookmark)
		{
			if (aFIB.LcbSttbfbkmk > 0 && aFIB.LcbPlcfbkf > 0 && aFIB.LcbPlcfbkl > 0)
			{
				WordRecordSttbf names = new WordRecordSttbf((int) aFIB.LcbSttbfbkmk, aTableStream, (int) aFIB.FcSttbfbkmk);
				FixablePLexCPs starts = new FixablePLexCPs(0, aFIB.LcbPlcfbkf, 4, aTableStream, aFIB.FcPlcfbkf);
				FixablePLexCPs ends = new FixablePLexCPs(0, aFIB.LcbPlcfbkl, 0, aTableStream, aFIB.FcPlcfbkl);
				string[] strings = names.Strings;
				for (int i = 0; i < strings.Length && i < starts.NumCPs - 1; i++)
				{
					mNames.Add(strings[i]);
					mBeginCPs.Add(starts.getCP(i));
					mEndCPs.Add(ends.getCP(BookmarkFirstDescriptor.getBKLIndex(starts.getData(i))));
				}
			}
			if (aUseGlobalBookmark)
			{
				mNames.Add(GLOBAL_BOOKMARK_NAME);
				mBeginCPs.Add(0);
				mEndCPs.Add((int) aFIB.CcpText);
			}
		}

		public override int getBeginCP(int aIndex)
		{
			return mBeginCPs[aIndex];
		}

		public override int getEndCP(int aIndex)
		{
			return mEndCPs[aIndex];
		}

		public override string[] Bookmarks
		{
			get { return mNames.ToArray(); }
		}

		/// <summary>
		/// Names of the bookmarks that hold the whole range from aStartCP up to aEndCP.
		/// </summary>
		public override string[] getContainingBookmarks(int aStartCP, int aEndCP)
		{
			List<string> result = new List<string>();
			for (int i = 0; i < mNames.Count; i++)
			{
				if (mBeginCPs[i] <= aStartCP && aEndCP <= mEndCPs[i])
				{
					result.Add(mNames[i]);
				}
			}
			return result.ToArray();
		}

		public override bool doesBookmarkExists(string aBookmarkName)
		{
			return getBookmarkIndex(aBookmarkName) != -1;
		}

		public override int getBookmarkIndex(string aName)
		{
			return mNames.IndexOf(aName);
		}
	}
}
