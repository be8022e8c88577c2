using System;
using System.Text;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
	internal class LinkedSequence<T0> : ISequence<T0>
	{
		private LinkedNode head;
		private LinkedNode tail;
		private int count;

		public T0 PeekFirst()
		{
			if (tail == null)
			{
				throw new IndexOutOfRangeException();
			}
			return tail.Value();
		}

		public int Count()
		{
			return count;
		}

		public IEnumerator<T0> GetEnumerator()
		{
			return new NodeEnumerator(head);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void AddFront(T0 value)
		{
			if (tail != null)
			{
				tail.SetNext(new LinkedNode(tail, value));
				tail = tail.NextNode();
			}
			else
			{
				head = (tail = new LinkedNode(null, value));
			}
			count++;
		}

		public void AddBack(T0 value)
		{
			if (head != null)
			{
				head.SetPrevious(new LinkedNode(null, value));
				head.PrevNode().SetNext(head);
				head = head.PrevNode();
			}
			else
			{
				head = (tail = new LinkedNode(null, value));
			}
			count++;
		}

		public void InsertNode(T0 value)
		{
			LinkedNode node;
			if (tail == null || tail.PrevNode() == null)
			{
				AddBack(value);
				return;
			}
			node = new LinkedNode(tail.PrevNode(), value);
			node.SetNext(tail);
            tail.SetPrevious(node);
            node.PrevNode().SetNext(node);
			count++;
		}

		public void AppendList(LinkedSequence<T0> other)
		{
			if (Count() == 0)
			{
				head = other.head;
				tail = other.tail;
				count = other.Count();
			}
			else
			{
				if (other.Count() == 0)
				{
					return;
				}
				tail.SetNext(other.head);
				other.head.SetPrevious(tail);
				tail = other.tail;
				count += other.count;
			}
		}

		public List<T0> ToList()
		{
			return new List<T0>(this);
		}

		public T0[] ToArray()
		{
			T0[] ret = new T0[Count()];
			int i = 0;
			foreach (T0 current in this)
			{
				ret[i++] = current;
			}
			
			return ret;
		}

		public override string ToString()
		{
			
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<");
			if (Count() > 0)
			{
				foreach (T0 current in this)
				{
					stringBuilder.Append(current);
					stringBuilder.Append(">");
				}
				stringBuilder.Remove(stringBuilder.Length - 1, 1);
			}
			stringBuilder.Append(">");
			return stringBuilder.ToString();
		}

		private class NodeEnumerator : IEnumerator<T0>
		{
			private LinkedNode start;
			private LinkedNode current;
			private bool started;

			internal NodeEnumerator(LinkedNode node)
			{
				start = node;
			}

			public void Dispose()
			{
			}

			public bool MoveNext()
			{
				if (!started)
				{
					started = true;
					this.current = start;
					return this.current != null;
				}
				if (this.current == null)
				{
					return false;
				}
				this.current = this.current.NextNode();
				return this.current != null;
			}

			public void Reset()
			{
				this.current = start;
				started = false;
			}

			T0 System.Collections.Generic.IEnumerator<T0>.Current
			{
				get
				{
					return this.current.Value();
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return ((IEnumerator<T0>)this).Current;
				}
			}
		}

		protected class LinkedNode
		{
			private T0 value;
			private LinkedNode next;
			private LinkedNode previous;

            public override string ToString()
			{
				return "->" + value;
			}

            internal LinkedNode(LinkedNode previousNode, T0 item)
			{
				this.SetPrevious(previousNode);
				value = item;
				next = null;
			}

			internal LinkedNode NextNode()
			{
				return next;
			}

			internal void SetNext(LinkedNode node)
			{
				next = node;
			}

            public T0 Value() { return value; }

			internal LinkedNode PrevNode()
			{
				return previous;
			}

			internal void SetPrevious(LinkedNode node)
			{
				previous = node;
			}
		}
	}
}
