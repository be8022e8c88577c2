/*
 * Adds to LinkedSequence a removal operation that takes elements off the tail.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
	internal class LinkedQueue<T> : LinkedSequence<T>
	{
		/// <summary>
		/// Removes and returns the tail's data and throws when empty. Removing the last element
		/// clears both head and tail.
		/// </summary>
		public new T Count()
		{
			if (myTail == null)
			{
				throw new InvalidOperationException(Module.a("걡ﾰ肨䊤\udb4a즼䙎Ĝ瓻", 4));
			}
			size--;
			T result = myTail.Data();
			if (myTail.Previous() != null)
			{
				myTail = myTail.Previous();
				myTail.SetNext(null);
			}
			else
			{
				myTail = null;
				myHead = null;
			}
			return result;
		}
	}
}
