/*
 * Sorts a document's markers by the bookmarks that contain them. The constructor drops bookmark
 * names that start with an underscore and gives each remaining name an empty MarkerMap. It then
 * asks the BookmarkAnalyzer which bookmarks enclose each marker's replace range and adds the
 * marker to every matching map. Markers that lie inside no bookmark at all are kept separately as
 * top-level fields. getFields lists the MergeFieldMarker names either at top level or inside one
 * bookmark.
 */
using System;
using System.Collections;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary> Bookmark class for account MailMerge operations on bookmarks
	/// 
	/// </summary>
	internal sealed class BookmarkFieldCollection
	{
		private readonly Hashtable mBookmarkFieldsMap;
		private readonly System.String[] mBookmarkNames;
		private readonly System.Collections.ArrayList mFields;

		public BookmarkFieldCollection(BookmarkAnalyzer aAnalyzer, MarkerMap aMarkerMap)
		{
			mFields = new ArrayList();
			
			mBookmarkFieldsMap = new Hashtable();
			mBookmarkNames = aAnalyzer.Bookmarks;
			
			//Filter out the private bookmarks
			System.Collections.ArrayList tmpList = new System.Collections.ArrayList();
			for (int i = 0; i < mBookmarkNames.Length; i++)
			{
				if (!mBookmarkNames[i].StartsWith("_"))
					tmpList.Add(mBookmarkNames[i]);
			}
			mBookmarkNames = new System.String[tmpList.Count];
			for (int i = 0; i < mBookmarkNames.Length; i++)
				mBookmarkNames[i] = (System.String) tmpList[i];
			
			
			for (int i = 0; i < mBookmarkNames.Length; i++)
			{
				mBookmarkFieldsMap[mBookmarkNames[i]] = new MarkerMap();
			}
			
			foreach(MarkerBase m in aMarkerMap)
			{
				// The range runs from m_ToReplaceCP to m_ToReplaceCP plus m_ToReplaceLength. A
				// marker inside two nested bookmarks lands in both maps.
				System.String[] containingBookmarks = aAnalyzer.getContainingBookmarks(m.m_ToReplaceCP, m.m_ToReplaceCP + m.m_ToReplaceLength);
				for (int j = 0; j < containingBookmarks.Length; j++)
				{
					MarkerMap tmp = (MarkerMap) mBookmarkFieldsMap[containingBookmarks[j]];
					// Underscore bookmarks have no map, so a marker that lies only inside such
					// bookmarks is stored nowhere.
					if (tmp != null)
					{
						tmp.add(m);
					}
				}
				if (containingBookmarks.Length == 0)
				{
					mFields.Add(m);
				}
			}
		}
		
		internal System.String[] BookmarkNames
		{
			get
			{
				return mBookmarkNames;
			}
		}
		
		internal MarkerMap getEmbeddedMapForBookmark(System.String aName)
		{
			return (MarkerMap) mBookmarkFieldsMap[aName];
		}

		internal System.String[] getFields()
		{
			// result is sized for every top-level marker and then trimmed to the merge fields
			// found, keeping their order.
			int maxCount = mFields.Count;
			System.String[] result = new System.String[maxCount];
			int fieldCount = 0;
			for (int i = 0; i < maxCount; i++)
			{
				if (mFields[i] is MergeFieldMarker)
				{
					result[fieldCount] = ((MergeFieldMarker) mFields[i]).FieldName;
					fieldCount++;
				}
			}
			System.String[] temp = new System.String[fieldCount];
			Array.Copy(result, 0, temp, 0, fieldCount);
			return temp;
		}
		
		internal System.String[] getFields(System.String aBookmark)
		{
			// aBookmark must be one of BookmarkNames, because any other name has no map and m is
			// then null.
			MarkerMap m = getEmbeddedMapForBookmark(aBookmark);
			System.String[] result = new System.String[m.NumMarkers];
			int fieldCount = 0;
			for (int i = 0; i < result.Length; i++)
			{
				MarkerBase mkr = m.getMarker(i);
				if (mkr is MergeFieldMarker)
				{
					result[fieldCount] = ((MergeFieldMarker) mkr).FieldName;
					fieldCount++;
				}
			}					
			
			System.String[] temp = new System.String[fieldCount];
			Array.Copy(result, 0, temp, 0, fieldCount);
			return temp;					
		}
	}
}
