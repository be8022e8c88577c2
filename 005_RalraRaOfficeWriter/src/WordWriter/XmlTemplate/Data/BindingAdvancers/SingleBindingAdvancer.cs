/*
 * Gives SingleBindingAdvancer a one-shot sequence: enumerating it calls the owner's TryAdvance
 * once and yields a single true if that succeeds, or nothing if it fails. The state field drives
 * this: 0 means not started, 1 means the value was yielded, -1 means finished. An instance in
 * state -2 may be handed out by GetEnumerator as itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
    internal partial class SingleBindingAdvancer : IBindingNode, IBindingSource
    {
        private sealed class SingleEnumerator : IEnumerable<bool>, IEnumerator<bool>
        {
            private bool current;
            private int state;
            private int initialThreadId;
            /// <summary>
            /// Must be set before enumeration, since state 0 calls TryAdvance on it.
            /// </summary>
            public SingleBindingAdvancer owner;

            [DebuggerHidden]
            IEnumerator<bool> IEnumerable<bool>.GetEnumerator()
            {
                SingleEnumerator enumerator;
                // Reuses this object only on the creating thread and only while it is still in
                // state -2; otherwise a new instance sharing the same owner is returned.
                if (Thread.CurrentThread.ManagedThreadId == initialThreadId && state == -2)
                {
                    this.state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new SingleEnumerator(0);
                    enumerator.owner = this.owner;
                }
                return enumerator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<bool>)this).GetEnumerator();
            }

            bool IEnumerator.MoveNext()
            {
                switch (this.state)
                {
                    case 0:
                        // State moves to -1 before the call, so a failed TryAdvance leaves the
                        // enumerator finished.
                        this.state = -1;
                        if (this.owner.TryAdvance())
                        {
                            this.current = true;
                            this.state = 1;
                            return true;
                        }
                        return false;
                    case 1:
                        // The second MoveNext ends the sequence after its single value.
                        this.state = -1;
                        return false;
                    default:
                        return false;
                }
            }

            bool IEnumerator<bool>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Restarting is not supported; a new enumeration must come from GetEnumerator.
                throw new NotSupportedException();
            }

            void IDisposable.Dispose()
            {
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            public SingleEnumerator(int state)
            {
                this.state = state;
                this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
            }
        }
    }
}
