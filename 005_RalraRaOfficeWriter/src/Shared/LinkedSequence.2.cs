using System;
using System.Text;
using System.Collections.Generic;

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
			if (myTail == null)
			{
				throw new IndexOutOfRangeException();
			}
			return myTail.Data();
		}

		public void AddFront(T0 value)
		{
			if (myTail != null)
			{
				myTail.SetNext(new ListNode(myTail, value));
				myTail = myTail.Next();
			}
			else
			{
				myHead = (myTail = new ListNode(null, value));
			}
			size++;
		}

		public void AddBack(T0 value)
		{
			if (myHead != null)
			{
				myHead.SetPrevious(new ListNode(null, value));
				myHead.Previous().SetNext(myHead);
				myHead = myHead.Previous();
			}
			else
			{
				myHead = (myTail = new ListNode(null, value));
			}
			size++;
		}

		public void InsertNode(T0 value)
		{
			ListNode node;
			if (myTail == null || myTail.Previous() == null)
			{
				AddBack(value);
				return;
			}
			node = new ListNode(myTail.Previous(), value);
			node.SetNext(myTail);
            myTail.SetPrevious(node);
            node.Previous().SetNext(node);
			size++;
		}

		public void AppendList(LinkedSequence<T0> other)
		{
			if (Count == 0)
			{
				myHead = other.myHead;
				myTail = other.myTail;
				size = other.Count;
			}
			else
			{
				if (other.Count == 0)
				{
					return;
				}
				myTail.SetNext(other.myHead);
				other.myHead.SetPrevious(myTail);
				myTail = other.myTail;
				size += other.size;
			}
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
