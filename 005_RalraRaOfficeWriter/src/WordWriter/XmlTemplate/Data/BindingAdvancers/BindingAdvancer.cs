/*
 * Drives repeated rendering of a bound region over a data source, up to a maximum count where -1
 * means unlimited. Enumerate is the main loop: it resets the child binding nodes, passes on
 * whatever each child yields, then moves to the next source record through MoveNextRecord and
 * yields true between passes. It stops when the cap or the end of the source is reached. PeekNext
 * and MoveNextRecord share the hasPending flag, so a record fetched ahead by a peek is used by the
 * next move instead of being skipped. Advance and CanAdvance step the binding itself and are
 * limited by their own counter.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
    internal class BindingAdvancer : AdvancerBase, IBindingAdvancer
    {
        private DataSource source;
        private DataBinding binding;
        /// <summary>
        /// Caps both passes and binding advances; -1 is stored as int.MaxValue so comparisons need
        /// no special case.
        /// </summary>
        private int maxCount;
        /// <summary>
        /// Counts Advance calls; only the constructor sets it to zero.
        /// </summary>
        private int advanceCount;
        /// <summary>
        /// Counts finished passes of Enumerate; only the constructor zeroes it, so once it reaches
        /// maxCount later Enumerate calls yield nothing.
        /// </summary>
        private int iterationCount;
        /// <summary>
        /// True when PeekNext has already moved the source, so the next MoveNextRecord uses that
        /// record without moving again.
        /// </summary>
        private bool hasPending;
        /// <summary>
        /// Set when the source runs out; after that Enumerate stops children instead of enumerating
        /// them.
        /// </summary>
        private bool sourceExhausted;

        public BindingAdvancer(DataSource source, DataBinding binding, int maxCount)
        {
            this.binding = binding;
            this.source = source;
            this.maxCount = maxCount == -1 ? int.MaxValue : maxCount;
            this.iterationCount = 0;
            this.advanceCount = 0;
            this.hasPending = false;
        }

        public override DataSource Source
        {
            get
            {
                return this.source;
            }
        }

        public bool IsComplete
        {
            get
            {
                // Complete once the advance cap is used up, otherwise when the binding reports it
                // is at its end.
                if (advanceCount < maxCount)
                {
                    return binding.IsAtEnd();
                }
                return true;
            }
        }

        bool IBindingAdvancer.IsFinished()
        {
            return this.IsComplete;
        }

        public int Count
        {
            get
            {
                return binding.GetCount();
            }
        }

        public int MaxCount
        {
            get
            {
                return maxCount;
            }
        }

        public DataItem this[int index]
        {
            get
            {
                return binding.GetItem(index);
            }
        }

        public IEnumerable<bool> Enumerate()
        {
            if (iterationCount >= maxCount)
            {
                yield break;
            }
            Reset();
            NotifyAdvanced();
            while (true)
            {
                foreach (IBindingNode child in children)
                {
                    if (!sourceExhausted)
                    {
                        foreach (bool value in child.Enumerate())
                        {
                            yield return value;
                        }
                    }
                    else
                    {
                        child.Stop();
                    }
                }
                // The increment comes first so the cap is checked before the source moves. Example
                // with maxCount 2: the first pass raises iterationCount to 1 and yields true if
                // another record exists; the second raises it to 2 and ends with NotifyCompleted.
                if (++iterationCount >= maxCount || !MoveNextRecord())
                {
                    NotifyCompleted();
                    yield break;
                }
                yield return true;
            }
        }

        bool IBindingAdvancer.MoveNext()
        {
            return MoveBindingNext();
        }

        public bool MoveBindingNext()
        {
            return binding.MoveNext();
        }

        public bool CanAdvance()
        {
            if (advanceCount < maxCount)
            {
                return binding.HasNext();
            }
            return false;
        }

        bool IBindingAdvancer.Advance()
        {
            return Advance();
        }

        public bool Advance()
        {
            // Incremented before the test: with maxCount 3 the third call fails without moving the
            // binding, because the short-circuit skips MoveNext.
            advanceCount++;
            if (advanceCount >= maxCount || !binding.MoveNext())
            {
                base.NotifyAdvanceFailed();
                return false;
            }
            return true;
        }

        bool IBindingNode.Stop()
        {
            return Stop();
        }

        public bool Stop()
        {
            base.NotifyCompleted();
            return false;
        }

        public bool MoveNextRecord()
        {
            // The source was already moved by PeekNext, so only the children are reset.
            if (hasPending)
            {
                hasPending = false;
                this.Reset();
                this.NotifyAdvanced();
                return true;
            }
            // At the cap the children are still reset and notified, but false ends the pass.
            if (iterationCount >= maxCount)
            {
                this.Reset();
                this.NotifyAdvanced();
                return false;
            }
            // Children are left as they are here; the flag makes later passes stop them.
            if (!source.MoveNext())
            {
                sourceExhausted = true;
                return false;
            }
            this.Reset();
            this.NotifyAdvanced();
            return true;
        }

        public bool PeekNext()
        {
            if (hasPending)
            {
                return true;
            }
            else
            {
                // Moves the source once and caches a success; a failed peek leaves hasPending
                // false, so a later peek tries the source again.
                return hasPending = source.MoveNext();
            }
        }

        public void Reset()
        {
            foreach (IBindingNode child in children)
            {
                child.Reset();
            }
        }

        public void BeginBinding(BindingTarget target, Action<BindingNode> callback)
        {
        }

        void IBindingAdvancer.BeginBinding(BindingTarget target, Action<BindingNode> callback)
        {
            this.BeginBinding(target, callback);
        }

        public void EndBinding(BindingTarget target, Action<BindingNode> callback)
        {
        }

        void IBindingAdvancer.EndBinding(BindingTarget target, Action<BindingNode> callback)
        {
            this.EndBinding(target, callback);
        }

        public void Clear()
        {
        }
    }
}
