namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> This interface is used to allow tree structure
	/// programs to work with POIFS Filesystem objects
	/// (DocumentNode, DirectoryNode, and POIFSFileSystem).
	/// </summary>
	internal interface Node
	{
		/// <summary> Returns the name of the node</summary>
		/// <returns> name
		/// </returns>
		string Name { get; }
		
		/// <summary> Returns the path of the node</summary>
		/// <returns> path
		/// </returns>
		string Path { get; }
		
		/// <summary> Returns the full name of the node (path + name)</summary>
		/// <returns> full name
		/// </returns>
		string FullName { get; }
		
		/// <summary> Returns a true value if this node is a
		/// document
		/// </summary>
		/// <returns> true if this node is a document
		/// </returns>
		bool StreamNode { get; }
		
		
		/// <summary> Returns a true value if this node is a
		/// directory
		/// </summary>
		/// <returns> true if this node is a directory
		/// </returns>
		bool StorageNode { get; }
	}
}
