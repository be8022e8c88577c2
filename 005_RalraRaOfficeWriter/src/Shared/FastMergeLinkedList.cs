/*
 * Keeps a doubly linked chain of nodes with head, tail and a separately tracked count, all of
 * which each mutating method must keep consistent. Items can be appended, prepended or placed just
 * before the last item, and AddAll joins another list's nodes onto this one in constant time by
 * relinking rather than copying them. Enumerators walk Next links from the head they were given,
 * and Removables yields handles that unlink single nodes and repair head, tail and count on the
 * owning list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    internal class FastMergeLinkedList<T> : ICountable<T>
    {
        /// <summary>
        /// The item is fixed at construction, while Next and Previous are rewired by the outer list
        /// and by Removable as nodes are linked and unlinked.
        /// </summary>
        protected class Node
        {
            private readonly T item;
            private Node next;
            private Node previous;

            internal Node(Node previous, T item)
            {
                Previous = previous;
                this.item = item;
                next = null;
            }

            internal Node Next { get { return next; } set { next = value; } }

            public T Item { get { return item; } }

            internal Node Previous
            {
                get
                {
                    return previous;
                }
                set
                {
                    previous = value;
                }
            }

            public override string ToString()
            {
                return "Node: " + item;
            }
        }

        /// <summary>
        /// The head is captured at creation, so the first MoveNext lands on it and later calls
        /// follow Next until null, where current stays. Current may only be read after MoveNext
        /// returned true, because it dereferences current.
        /// </summary>
        private class Enumerator : IEnumerator<T>
        {
            private readonly Node head;
            private Node current;
            private bool started;

            internal Enumerator(Node head)
            {
                this.head = head;
            }

            public void Dispose()
            {
            }

            public bool MoveNext()
            {
                if (started)
                {
                    if (current != null)
                    {
                        current = current.Next;
                    }
                }
                else
                {
                    started = true;
                    current = head;
                }
                return !(current == null);
            }

            public void Reset()
            {
                started = false;
                current = null;
            }

            public T Current
            {
                get { return current.Item; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Lets a caller drop the element it is looking at while walking the list through
        /// Removables.
        /// </summary>
        public interface IRemovable
        {
            T Item { get; }
            void Remove();
        }

        private class Removable : IRemovable
        {
            private FastMergeLinkedList<T> list;
            private FastMergeLinkedList<T>.Node node;

            public Removable(FastMergeLinkedList<T>.Node node, FastMergeLinkedList<T> list)
            {
                this.node = node;
                this.list = list;
            }

            public T Item
            {
                get { return node.Item; }
            }

            /// <summary>
            /// Bridges the neighbours around the node, or moves list.head or list.tail when the
            /// node sits at an end. The node's own links are left untouched, so a Removables loop
            /// that already holds this node can still step to its Next.
            /// </summary>
            public void Remove()
            {
                if (node.Previous != null)
                {
                    node.Previous.Next = node.Next;
                }
                else
                {
                    list.head = node.Next;
                }
                if (node.Next != null)
                {
                    node.Next.Previous = node.Previous;
                }
                else
                {
                    list.tail = node.Previous;
                }
                list.count--;
            }
        }

        /// <summary>
        /// Kept alongside the links so Count needs no walk.
        /// </summary>
        protected int count;
        protected Node head;

        protected Node tail;

        #region Properties

        /// <summary>
        /// An empty list has a null head, so reading First throws IndexOutOfRangeException rather
        /// than returning a default.
        /// </summary>
        public T First
        {
            get
            {
                if (head == null)
                {
                    throw new IndexOutOfRangeException();
                }
                return head.Item;
            }
        }

        public T Last
        {
            get
            {
                if (tail == null)
                {
                    throw new IndexOutOfRangeException();
                }
                return tail.Item;
            }
        }

        public int Count
        {
            get { return count; }
        }

        #endregion

        #region Interface implementations

        public IEnumerator<T> GetEnumerator()
        {
            return new Enumerator(head);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// The new node points back at the old tail before tail moves, e.g. [a] then Add(b) gives
        /// a.Next = b, b.Previous = a, tail = b.
        /// </summary>
        public void Add(T item)
        {
            if (tail != null)
            {
                tail.Next = new Node(tail, item);
                tail = tail.Next;
            }
            else
            {
                head = tail = new Node(null, item);
            }
            count++;
        }

        public void AddFirst(T item)
        {
            if (head != null)
            {
                head.Previous = new Node(null, item);
                head.Previous.Next = head;
                head = head.Previous;
            }
            else
            {
                head = tail = new Node(null, item);
            }
            count++;
        }

        /// <summary>
        /// With zero or one element this falls back to AddFirst, so [x] then InsertBeforeLast(y)
        /// gives [y, x]; otherwise [a, b] with c becomes [a, c, b], linked on both sides of the new
        /// node.
        /// </summary>
        public void InsertBeforeLast(T item)
        {
            if (tail == null || tail.Previous == null)
            {
                AddFirst(item);
            }
            else
            {
                Node newNode = new Node(tail.Previous, item);
                newNode.Next = tail;
                tail.Previous = newNode;
                newNode.Previous.Next = newNode;
                count++;
            }
        }

        /// <summary>
        /// Links other's nodes in place instead of copying them, so both lists refer to the same
        /// chain afterwards. When this list is empty it takes over other's head, tail and count
        /// directly.
        /// </summary>
        public void AddAll(FastMergeLinkedList<T> other)
        {
            if (other.Count == 0)
            {
                return;
            }
            if (Count == 0)
            {
                head = other.head;
                tail = other.tail;
                count = other.Count;
                return;
            }
            tail.Next = other.head;
            other.head.Previous = tail;
            tail = other.tail;
            count += other.count;
        }

        public List<T> ToList()
        {
            return new List<T>(this);
        }

        public void Clear()
        {
            head = tail = null;
            count = 0;
        }

        /// <summary>
        /// Compares each element with Equals in order and stops at the first match.
        /// </summary>
        public bool Contains(T item)
        {
            foreach (T foo in this)
            {
                if (foo.Equals(item))
                {
                    return true;
                }
            }
            return false;
        }

        public T[] ToArray()
        {
            T[] toReturn = new T[Count];
            int i = 0;
            foreach (T item in this)
            {
                toReturn[i++] = item;
            }
            return toReturn;
        }

        /// <summary>
        /// Steps to next only after the caller resumes, so removing the yielded node does not end
        /// the walk.
        /// </summary>
        public IEnumerable<IRemovable> Removables()
        {
            if (head != null)
            {
                Node next = head;
                while (next != null)
                {
                    yield return new Removable(next, this);
                    next = next.Next;
                }
            }
        }

        /// <summary>
        /// Each item is followed by a comma and the last comma is then cut, e.g. items 1 and 2
        /// build "[1,2," and end as "[1,2]"; an empty list gives "[]".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            if (Count > 0)
            {
                foreach (T t in this)
                {
                    sb.Append(t);
                    sb.Append(",");
                }
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append("]");
            return sb.ToString();
        }

    }
}
