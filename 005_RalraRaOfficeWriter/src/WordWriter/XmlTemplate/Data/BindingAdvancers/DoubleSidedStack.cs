/*
 * Wraps a LinkedList so items can be added or removed at either end in constant time: Add and
 * PopLast work at the tail, AddFirst and PopFirst at the head, and enumeration runs from head to
 * tail without removing anything.
 */
using System.Collections;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
    /// <summary>
    /// A sequence that can be pushed and popped at both ends.
    /// </summary>
    internal class DoubleSidedStack<T> : IEnumerable<T>
    {
        private readonly LinkedList<T> items = new LinkedList<T>();

        public void Add(T item)
        {
            items.AddLast(item);
        }

        public void AddFirst(T item)
        {
            items.AddFirst(item);
        }

        /// <summary>
        /// The list must not be empty, because First is then null and reading its Value throws
        /// NullReferenceException; PopLast has the same precondition.
        /// </summary>
        public T PopFirst()
        {
            T item = items.First.Value;
            items.RemoveFirst();
            return item;
        }

        public T PopLast()
        {
            T item = items.Last.Value;
            items.RemoveLast();
            return item;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
