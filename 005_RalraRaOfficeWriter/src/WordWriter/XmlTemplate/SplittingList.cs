/*
 * Singly linked list that keeps its head, its tail and the node before the tail, so appending,
 * joining lists and inserting just before the last item need no walk. Last captures the current
 * end as a Pointer. After more items are added, Split cuts the list back to that end and returns
 * the later nodes as a new list. AddAll links in the other list's nodes rather than copying them,
 * so both lists then share those nodes.
 */
using System.Collections.Generic;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Associative collection that allows the client to maintain pointers to locations within
    /// the collection. Insertion is O(1).
    /// </summary>
    /// <history> 11 June 2008 Created. </history>
    internal class SplittingList<T> : IEnumerable<T>
    {
        private Node head;
        /// <summary>
        /// Node just before tail; in a one-item list it is the same node as head and tail.
        /// </summary>
        private Node lastBeforeTail;
        private Node tail;

        public class Node
        {
            private readonly T item;
            private Node next;

            public Node(T item)
            {
                this.item = item;
            }

            public Node(T item, Node next) : this(item)
            {
                this.next = next;
            }

            public Node Next
            {
                get { return next; }
                set { next = value; }
            }

            public T Item
            {
                get { return item; }
            }
        }

        /// <summary>
        /// Snapshot of the list's end at the moment Last was read; Split cuts the list right after
        /// this snapshot's tail.
        /// </summary>
        public class Pointer
        {
            private readonly Node lastBeforeTail;
            private readonly Node tail;

            public Pointer(Node lastBeforeTail, Node tail)
            {
                this.lastBeforeTail = lastBeforeTail;
                this.tail = tail;
            }

            public Node Tail
            {
                get { return tail; }
            }

            public Node LastBeforeTail
            {
                get { return lastBeforeTail; }
            }
        }

        public bool Empty
        {
            get { return head == null; }
        }

        public Pointer Last
        {
            get { return new Pointer(lastBeforeTail, tail); }
        }

        public T LastItem
        {
            get
            {
                if (tail == null)
                {
                    return default(T);
                }
                return tail.Item;
            }
        }

        /// <summary>
        /// Needs a non-empty list; on an empty one, head.Item throws NullReferenceException.
        /// </summary>
        public T First
        {
            get { return head.Item; }
        }

        /// <summary>
        /// Example: with A,B, read p = Last, then Add C and D. Split(p) leaves A,B with tail B and
        /// returns C,D, whose lastBeforeTail is C.
        /// </summary>
        public SplittingList<T> Split(Pointer location)
        {
            SplittingList<T> splitOff = new SplittingList<T>();
            splitOff.head = location.Tail.Next;
            splitOff.lastBeforeTail = lastBeforeTail;
            splitOff.tail = tail;
            lastBeforeTail = location.LastBeforeTail;
            tail = location.Tail;
            // Ends this list at the snapshot tail so that enumeration stops there.
            tail.Next = null;
            return splitOff;
        }

        public void AddFirst(T item)
        {
            if (head == null)
            {
                lastBeforeTail = tail = head = new Node(item);
            }
            else
            {
                // Tail and lastBeforeTail are left as they were.
                head = new Node(item, head);
            }
        }

        public void Add(T item)
        {
            if (head == null)
            {
                lastBeforeTail = tail = head = new Node(item);
            }
            else
            {
                // The old tail becomes lastBeforeTail before the new node is linked after it.
                lastBeforeTail = tail;
                tail.Next = new Node(item);
                tail = tail.Next;
            }
        }

        public void AddAll(SplittingList<T> other)
        {
            if (other.head != null)
            {
                if (head != null)
                {
                    tail.Next = other.head;
                    // If the other list has one node, this list's old tail is now the node before
                    // the new tail; otherwise the other list's own lastBeforeTail still holds.
                    lastBeforeTail = other.head == other.tail ? tail : other.lastBeforeTail;
                    tail = other.tail;
                }
                else
                {
                    head = other.head;
                    tail = other.tail;
                    lastBeforeTail = other.lastBeforeTail;
                }
            }
        }

        public List<T> ToList()
        {
            return new List<T>(this);
        }

        public void InsertBeforeLast(T item)
        {
            // Requires a non-empty list. The tail field is not updated; the lastBeforeTail field
            // moves to the new node.
            if (head == tail)
            {
                // One-item case: the new node becomes head, so [A] turns into [X,A]. With [A,B,C],
                // the else branch gives [A,B,X,C].
                lastBeforeTail = head = new Node(item, tail);
            }
            else
            {
                lastBeforeTail = lastBeforeTail.Next = new Node(item, tail);
            }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("[");
            if (head != null)
            {
                foreach (T item in this)
                {
                    builder.Append(item);
                    builder.Append(",");
                }
                // Drops the trailing comma, so [1,2] prints as [1,2], and an empty list skips this
                // step and prints [].
                builder.Remove(builder.Length - 1, 1);
            }
            builder.Append("]");
            return builder.ToString();
        }

        #region IEnumerable<T> Members

        /// <summary>
        /// Walks the nodes lazily from head through Next until it reaches null.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            Node currentNode = head;
            while (currentNode != null)
            {
                yield return currentNode.Item;
                currentNode = currentNode.Next;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
