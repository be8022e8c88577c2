using System;

namespace RalraRa.OfficeWriter.Shared
{
	#region Linked List class

	///<summary>
	///A linked list that can remove its last element.
	///</summary>
    internal class NodeStack<T> : LinkedSequence<T>
	{
		public NodeStack()
		{
		}

		///<summary>
		///Removes the last element and returns it.
		///</summary>
        public new T Count()
        {
            T retVal;
            if (tail == null)
            {
                int key = 3;
                throw new System.InvalidOperationException(Module.DecodeString("޺fﬡdﭤa", key));
            }

            size--;
            retVal = tail.Value();
            if (tail.Previous() != null)
            {
                tail = tail.Previous();
                tail.SetNext(null);
            }
            else
            {
                tail = null;
                head = null;
            }
            return retVal;
        }
	}
	#endregion
}
