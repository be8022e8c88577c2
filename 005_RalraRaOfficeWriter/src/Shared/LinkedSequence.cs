using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

namespace RalraRa.OfficeWriter.Shared
{
    #region new linked list
    /// <summary>
    /// Class for creating a linked list.
    /// </summary>
    /// <typeparam name="T0">Type to hold as data in the list.</typeparam>
    internal partial class LinkedSequence<T0> : ISequence<T0>
    {
        private class NodeEnumerator : IEnumerator<T0>
        {
            private ListNode myHead;
            private ListNode myList;
            private bool hasMoved;

            internal NodeEnumerator(ListNode head)
            {
                myHead = head;
            }

            public void Dispose()
            {
            }

            public bool MoveNext()
            {
                if (!hasMoved)
                {
                    hasMoved = true;
                    myList = myHead;
                }
                else
                {
                    if (myList != null)
                        myList = myList.Next();
                }
                return (myList != null);
            }

            public void Reset()
            {
                myList = myHead;
            }

            T0 IEnumerator<T0>.Current
            {
                get { return myList.Data(); }
            }

            object System.Collections.IEnumerator.Current
            {
                get { return ((IEnumerator<T0>)this).Current; }
            }
        }



        #region Nestled Class
        /// <summary>
        /// Node that is held by the linked list.
        /// </summary>
        protected class ListNode
        {
            private T0 myData;
            private ListNode next;
            private ListNode prev;

            internal ListNode(ListNode prev, T0 data)
            {
                this.SetPrevious(prev);
                myData = data;
                next = null;
            }

            internal ListNode Next()
            {
                return next;
            }

            internal void SetNext(ListNode next)
            {
                this.next = next;
            }

            public T0 Data()
            {
                return myData;
            }

            internal ListNode Previous()
            {
                return prev;
            }

            internal void SetPrevious(ListNode prev)
            {
                this.prev = prev;
            }

            public override string ToString()
            {
                return "Data:" + myData;
            }
        }
        #endregion

        /// <summary>
        /// Get the data of the last node in the list.
        /// </summary>
        public T0 First
        {
            get
            {
                if (myTail == null)
                {
                    throw new IndexOutOfRangeException();
                }
                return myTail.Data();
            }
        }

        /// <summary>
        /// Get the number of nodes in the list.
        /// </summary>
        public int Count
        {
            get { return size; }
        }

        #region IEnumerable<T0> Members

        public IEnumerator<T0> GetEnumerator()
        {
            return new NodeEnumerator(myHead);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        #region Instance Methods
        /// <summary>
        /// Add a node to the end of the list.
        /// </summary>
        /// <param name="data">Data to add to the node.</param>
        public void AddFirst(T0 data)
        {
            ListNode newNode;
            if (myTail == null)
            {
                myHead = myTail = newNode = new ListNode(null, data);
            }
            else
            {
                myTail.SetNext(new ListNode(myTail, data));
                myTail = myTail.Next();
            }
            size++;
        }

        /// <summary>
        /// Add a node to the beginning of the list.
        /// </summary>
        /// <param name="data">Data to add to the node.</param>
        public void AddLast(T0 data)
        {
            ListNode newNode;
            if (myHead == null)
            {
                myHead = myTail = newNode = new ListNode(null, data);
            }
            else
            {
                myHead.SetPrevious(new ListNode(null, data));
                myHead.Previous().SetNext(myHead);
                myHead = myHead.Previous();
            }
            size++;
        }

        /// <summary>
        /// Insert a node before the last node of the list.
        /// </summary>
        /// <param name="data">Data to add to the node.</param>
        public void Insert(T0 data)
        {
            if (myTail == null || myTail.Previous() == null)
            {
                AddLast(data);
                return;
            }
            ListNode newNode = new ListNode(myTail.Previous(), data);
            newNode.SetNext(myTail);
            myTail.SetPrevious(newNode);
            newNode.Previous().SetNext(newNode);
            size++;
        }

        /// <summary>
        /// Add a list to the end of this list.
        /// </summary>
        /// <param name="list">List to add and condene.</param>
        public void Concat(LinkedSequence<T0> list)
        {
            //this is a 0 length array
            if (Count == 0)
            {
                myHead = list.myHead;
                myTail = list.myTail;
                size = list.size;
                return;
            }
            //0 length array appended
            if (list.Count == 0)
            {
                return;
            }
            myTail.SetNext(list.myHead);
            list.myHead.SetPrevious(myTail);
            myTail = list.myTail;
            size += list.size;
        }

        public List<T0> ToList()
        {
            return new List<T0>(this);
        }
        public T0[] ToArray()
        {
            T0[] toRet = new T0[Count];
            int i=0;
            foreach (T0 n in this)
            {
                toRet[i++] = n;
            }
            return toRet;
        }

        /// <summary>
        /// Pretty printing.
        /// </summary>
        /// <returns>A string with the contents of the data in the array.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            if (Count > 0)
            {
                foreach (T0 data in this)
                {
                    sb.Append(data);
                    sb.Append(", ");
                }
                //remove last character
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append("]");
            return sb.ToString();
        }
        #endregion
        //-----------------------------------------------------------------
        //                          Fields
        //-----------------------------------------------------------------
        #region Instance Fields
        protected ListNode myHead, myTail;
        protected int size = 0;
        #endregion
    }
    #endregion
}
