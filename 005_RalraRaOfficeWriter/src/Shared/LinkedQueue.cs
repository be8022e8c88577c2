using System;

namespace RalraRa.OfficeWriter.Shared
{
	internal class LinkedQueue<T> : LinkedSequence<T>
	{
		public new T Count()
		{
			if (tail == null)
			{
				throw new InvalidOperationException(Module.a("걡ﾰ肨䊤\udb4a즼䙎Ĝ瓻", 4));
			}
			count--;
			T result = tail.Value();
			if (tail.PrevNode() != null)
			{
				tail = tail.PrevNode();
				tail.SetNext(null);
			}
			else
			{
				tail = null;
				head = null;
			}
			return result;
		}
	}
}
