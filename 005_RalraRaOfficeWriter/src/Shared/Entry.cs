using System;

namespace RalraRa.OfficeWriter.Shared
{
	
	/// <summary> The Block interface defines the API POIFS uses to access
	/// documents and directories.
	/// 
	/// </summary>
	
	internal interface Entry
	{
		/// <summary> Get the name of this Entry</summary>
		///
		/// <returns> String containing the name
		/// </returns>
		string Name { get; }
		
		
		/// <summary> Is this a DirectoryEntry?
		/// 
		/// </summary>
		/// <returns> <c>true</c> if the Entry is a DirectoryEntry, else
		/// <c>false</c>
		/// </returns>
		bool DirectoryEntry { get; }
		
		
		/// <summary> Is this a DocumentEntry?
		/// 
		/// </summary>
		/// <returns> <c>true</c> if the Entry is a DocumentEntry, else
		/// <c>false</c>
		/// </returns>
		bool DocumentEntry { get; }
		
		
		/// <summary> Get this Entry's parent (the DirectoryEntry that owns this
		/// Entry). All Entries, even the root Entry, have a parent.
		/// 
		/// </summary>
		/// <returns> this Entry's parent; null iff this is the root Entry
		/// </returns>
		DirectoryEntry Parent { get; }
		
		
		/// <summary> Delete this Entry (only works if it is already closed)
		/// 
		/// </summary>
		/// <returns> <c>true</c> if the Entry is successfully deleted,
		/// else <c>false</c>
		/// </returns>
		bool delete();

		/// <summary> Rename this Entry (only works if it is already closed)
		/// 
		/// </summary>
		/// <param name="newName">
		/// The new name for this <see cref="Entry"></see>
		/// </param>
		/// <returns> <c>true</c> if the Entry is successfully renamed,
		/// else <c>false</c>
		/// </returns>
		bool renameTo(string newName);
	}
}
