/*
 * ChildrenNode is a ContentElement that holds two private sequence types. Each type yields its
 * owner node once and then ends. Both use the same state values: 0 means ready, 1 means the owner
 * has been produced, -1 means finished. An instance in state -2 may hand itself out as its own
 * enumerator.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Threading;

	internal class ChildrenNode : ContentElement
	{
		/// <summary>
		/// Serves as both the sequence and its cursor. The owner field must be set before MoveNext
		/// runs, because the first step returns it as Current.
		/// </summary>
		private sealed class ChildSequence : IEnumerable<ContentElement>, IEnumerable, IEnumerator<ContentElement>, IDisposable, IEnumerator
		{
			private int state;

			/// <summary>
			/// Records the thread that built the instance. Only that thread may reuse the instance
			/// as its own enumerator.
			/// </summary>
			private int threadId;

			private ContentElement current;

			public ChildrenNode owner;

			[System.Diagnostics.DebuggerHidden]
			IEnumerator<ContentElement> IEnumerable<ContentElement>.GetEnumerator()
			{
				// Reuse happens at most once, on the creating thread and only in state -2, since
				// it moves the state to 0. Any other call gets a fresh cursor at state 0 with the
				// same owner, so two loops never share a position.
				if (Thread.CurrentThread.ManagedThreadId == threadId && state == -2)
				{
					state = 0;
					return this;
				}
				ChildSequence sequence = new ChildSequence(0);
				sequence.owner = owner;
				return sequence;
			}

			[System.Diagnostics.DebuggerHidden]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<ContentElement>)this).GetEnumerator();
			}

			bool IEnumerator.MoveNext()
			{
				// Example: a fresh cursor returns true with Current set to owner, then false.
				// Later calls stay false because -1 falls to the default return.
				switch (state)
				{
				case 0:
					state = -1;
					current = owner;
					state = 1;
					return true;
				case 1:
					state = -1;
					return false;
				}
				return false;
			}

			ContentElement IEnumerator<ContentElement>.Current
			{
				[System.Diagnostics.DebuggerHidden]
				get
				{
					return current;
				}
			}

			[System.Diagnostics.DebuggerHidden]
			void IEnumerator.Reset()
			{
				// Restarting is not supported. Call GetEnumerator again to get a new cursor
				// instead.
				throw new NotSupportedException();
			}

			void IDisposable.Dispose()
			{
			}

			object IEnumerator.Current
			{
				[System.Diagnostics.DebuggerHidden]
				get
				{
					return current;
				}
			}

			[System.Diagnostics.DebuggerHidden]
			public ChildSequence(int A_0)
			{
				state = A_0;
				threadId = Thread.CurrentThread.ManagedThreadId;
			}
		}

		/// <summary>
		/// Behaves like ChildSequence, with the same states, thread check and single owner result.
		/// </summary>
		private sealed class ChildSequenceAlt : IEnumerable<ContentElement>, IEnumerable, IEnumerator<ContentElement>, IDisposable, IEnumerator
		{
			private int state;

			private int threadId;

			private ContentElement current;

			public ChildrenNode owner;

			[System.Diagnostics.DebuggerHidden]
			IEnumerator<ContentElement> IEnumerable<ContentElement>.GetEnumerator()
			{
				if (Thread.CurrentThread.ManagedThreadId == threadId && state == -2)
				{
					state = 0;
					return this;
				}
				ChildSequenceAlt sequence = new ChildSequenceAlt(0);
				sequence.owner = owner;
				return sequence;
			}

			[System.Diagnostics.DebuggerHidden]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<ContentElement>)this).GetEnumerator();
			}

			bool IEnumerator.MoveNext()
			{
				switch (state)
				{
				case 0:
					state = -1;
					current = owner;
					state = 1;
					return true;
				case 1:
					state = -1;
					return false;
				}
				return false;
			}

			ContentElement IEnumerator<ContentElement>.Current
			{
				[System.Diagnostics.DebuggerHidden]
				get
				{
					return current;
				}
			}

			[System.Diagnostics.DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw new NotSupportedException();
			}

			void IDisposable.Dispose()
			{
			}

			object IEnumerator.Current
			{
				[System.Diagnostics.DebuggerHidden]
				get
				{
					return current;
				}
			}

			[System.Diagnostics.DebuggerHidden]
			public ChildSequenceAlt(int A_0)
			{
				state = A_0;
				threadId = Thread.CurrentThread.ManagedThreadId;
			}
		}
	}
}
