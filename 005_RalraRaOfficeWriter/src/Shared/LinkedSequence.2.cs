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

		/// <summary>
		/// Get the data of the first node in the list (the one AddBack added last).
		/// </summary>
		public T0 PeekLast()
		{
			if (myHead == null)
			{
				throw new IndexOutOfRangeException();
			}
			return myHead.Data();
		}
	}

	/// <summary>
	/// Count() for the callers that write it as a method; the list keeps it as a property.
	/// </summary>
	internal static class LinkedSequenceExtensions
	{
		public static int Count<T0>(this LinkedSequence<T0> sequence)
		{
			return sequence.Count;
		}
	}
}
