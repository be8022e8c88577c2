namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> A block that is managed by a block list</summary>
	internal interface ListManagedBlock
	{
		/// <summary> Get the data from the block</summary>
		sbyte[] Data { get; }
	}
}
