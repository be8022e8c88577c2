namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> 
	/// This interface defines the basic Document entry
	/// </summary>

	internal interface DocumentEntry:Entry
	{
		/// <summary>
		/// Size of the document data in bytes.
		/// </summary>
		int Size { get; }
	}
}
