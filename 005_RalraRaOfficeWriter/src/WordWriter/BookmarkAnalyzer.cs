using System;

namespace RalraRa.OfficeWriter.WordWriter
{
	
	
	/// <summary> The BookmarkAnalyzer is an abstract class which takes all of
	/// the bookmarks in a document and analyzes them and can
	/// provide you with detailed information about the
	/// bookmark.  Given only a character position the
	/// BookmarkAnalzyer will return the list of names of all
	/// bookmarks which contain that position.  If you are
	/// referencing the bookmark by id, you can convert the
	/// bookmark id to a name using the Bookmarks array.
	/// 
	/// </summary>
	internal abstract class BookmarkAnalyzer
	{
		/// <summary> Getter to aquire the Beginning CP for a given bookmark index.  This index
		/// can be found in the Bookmarks array (same index)
		/// 
		/// </summary>
		/// <returns> The beginning CP for the given bookmark
		/// 
		/// </returns>
		public abstract int getBeginCP(int aIndex);
		
		/// <summary> Getter to aquire the Ending CP for a given bookmark index.  This index
		/// can be found in the Bookmarks array (same index)
		/// 
		/// </summary>
		/// <returns> The ending CP for the given bookmark
		/// 
		/// </returns>
		public abstract int getEndCP(int aIndex);
		
		/// <summary> Getter to return an array containing all of the bookmarks referenced
		/// in a document
		/// 
		/// </summary>
		/// <returns> Array of strings containing all bookmarks in the document
		/// 
		/// </returns>
		abstract public System.String[] Bookmarks
		{
			get;
			
		}
		
		/// <summary> Returns an array of bookmark names which contain the bookmark boundries
		/// given.
		/// 
		/// </summary>
		/// <param name="aStartCP"> The start character position of the bookmark boundry
		/// (begining)
		/// </param>
		/// <param name="aEndCP">The character position of the bookmark boundary (ending)
		/// 
		/// </param>
		/// <returns> The array containing all names of bookmarks that contain the
		/// given boundaries
		/// 
		/// </returns>
		public abstract System.String[] getContainingBookmarks(int aStartCP, int aEndCP);
		
		/// <summary> Checks to see if a bookmark with the given name exists
		/// 
		/// </summary>
		/// <param name="aBookmarkName">The name of the bookmark to look for
		/// 
		/// </param>
		/// <returns> True if this bookmark is defined in the analyzed document,
		/// false otherwise
		/// 
		/// </returns>
		public abstract bool doesBookmarkExists(System.String aBookmarkName);
		
		/// <summary> Provides the index that a bookmark resides in the array of bookmarks
		/// returned.  This method will always return the smallest index for a
		/// bookmark whose name exists multiple times.
		/// 
		/// </summary>
		/// <param name="aName">The name of the bookmark you are interested in,
		/// 
		/// </param>
		/// <returns> The smallest index when the bookmark with the passed name
		/// exists multiple times
		/// 
		/// </returns>
		public abstract int getBookmarkIndex(System.String aName);
	}
}
