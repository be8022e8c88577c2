using System.IO;
namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> 
	/// This interface defines methods implemented by POIFS
	/// DirectoryProperty documents
	/// </summary>

	internal interface DirectoryEntry:Entry
	{
		
		/// <summary> Gets an iterator of contained Entry objects.
		/// 
		/// </summary>
		/// <returns> Iterator of Entry objects. Will not be null. The iterator
		/// does not support the remove() method
		/// </returns>
		System.Collections.Generic.IEnumerator<Entry> Entries { get; }
		
		/// <summary> Is this DirectoryEntry empty?
		/// 
		/// </summary>
		/// <returns> <c>true</c> if this DirectoryEntry has no
		/// contained Entries, else <c>false</c>
		/// </returns>
		
		bool Empty { get; }
		
		/// <summary> Get the number of Entry objects directly contained in this
		/// DirectoryEntry.
		/// 
		/// </summary>
		/// <returns> count
		/// </returns>
		int EntryCount { get; }
		
		/// <summary> Get the storage clsid of this object</summary>
		/// <returns> the storage clsid
		/// </returns>
		/// <summary> Set the storage clsid for this object
		/// 
		/// </summary>
		/// <param name="clsidi">the new storage ClassID
		/// </param>
		ClassID StorageClsid { get; set; }

		/// <summary> Gets an Entry, by name. <c>null</c> if no such entry exists
		/// 
		/// </summary>
		/// <returns> Entry, if it exists in this DirectoryEntry
		/// </returns>
		Entry getEntry(string name);
		
		/// <summary> Gets an indication of whether a named Entry is present
		/// 
		/// </summary>
		/// <param name="name">the name of the Entry
		///
		/// </param>
		/// <returns> <c>true</c> if the named Entry is present,
		/// else <c>false</c>
		/// </returns>
		bool HasEntry(string name);

		/// <summary> Create a new DocumentEntry
		/// 
		/// </summary>
		/// <param name="name">the name of the DocumentEntry
		/// </param>
		/// <param name="stream">the InputStream from which to initialize
		/// the DocumentEntry
		/// </param>
		/// <exception cref="IOException">
		/// if the DocumentEntry cannot be created as specified
		/// </exception>
		DocumentEntry createDocument(string name, System.IO.Stream stream);
		
		/// <summary> Create a new DocumentEntry; the data will be provided later
		/// 
		/// </summary>
		/// <param name="name">the name of the DocumentEntry
		/// </param>
		/// <param name="size">the filled size of the DocumentEntry
		/// </param>
		/// <param name="writer">writer of the DocumentEntry data
		/// </param>
		/// <exception cref="IOException">
		/// if the DocumentEntry cannot be created as specified
		/// </exception>
		DocumentEntry createDocument(string name, int size, POIFSWriterListener writer);
		
		/// <summary> Create a new DirectoryEntry
		/// 
		/// </summary>
		/// <param name="name">the name of the new DirectoryEntry
		///
		/// </param>
		/// <returns> the new DirectoryEntry
		///
		/// </returns>
		/// <exception cref="IOException">
		/// if the DirectoryEntry cannot be created
		/// as specified
		/// </exception>
		DirectoryEntry createDirectory(string name);
	}
}
