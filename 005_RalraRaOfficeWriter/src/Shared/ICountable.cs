using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary> An enumerable collection that knows its element count</summary>
	internal interface ICountable<T> : IEnumerable<T>
	{
		/// <summary>
		/// Number of elements, available without enumerating.
		/// </summary>
		int Count { get; }
	}
}
