using System;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// The second half of LinkedSequence: the same list operations under the names the table
	/// handlers use (AddFront is AddFirst, AddBack is AddLast, AppendList is Concat).
	/// </summary>
	internal partial class LinkedSequence<T0>
	{
		public T0 PeekFirst()
		{
			return First;
		}

		public void AddFront(T0 value)
		{
			AddFirst(value);
		}

		public void AddBack(T0 value)
		{
			AddLast(value);
		}

		public void InsertNode(T0 value)
		{
			Insert(value);
		}

		public void AppendList(LinkedSequence<T0> other)
		{
			Concat(other);
		}
	}
}
