/*
 * Groups consecutive rows of a data source by the value of one column, chosen by ordinal index or
 * by key, as one node in a tree whose nodes take the data source, row count and items from their
 * parent. Steps walks the tree depth first and appends one entry to counts for each group
 * occurrence. The entry holds how many further rows stayed in the group, or -1 when the occurrence
 * was skipped. NextPosition then moves position through those entries, which HasItems, IsEmpty and
 * Advance read back. Callbacks registered against a binding target are passed up to the parent
 * until they reach a node whose key or index matches, and are stored there until InvokeCallbacks
 * runs them.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
    internal partial class BindingNode : global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.AdvancerBase, IBindingAdvancer
    {
        /// <summary>
        /// Shared by both public constructors: the node is handed to the parent's AddChild before
        /// children, counts and callbacks are assigned. It starts exhausted with position -1, so
        /// NextPosition must run before IsEmpty, HasItems or Advance index into counts.
        /// </summary>
        private BindingNode(IBindingAdvancer parent)
        {
            this.isExhausted = true;
            this.parent = parent;
            parent.AddChild((IBindingNode)this);
            this.children = new global::System.Collections.Generic.List<IBindingNode>();
            this.counts = new global::System.Collections.Generic.List<int>();
            this.position = -1;
            this.callbacks = new global::System.Collections.Generic.List<global::System.Action<BindingNode>>();
        }
        /// <summary>
        /// Indexed node: ReadValue finds its column by this index, and callback routing matches
        /// only indexed targets with the same index.
        /// </summary>
        public BindingNode(int index, IBindingAdvancer parent) : this(parent)
        {
            this.index = index;
            this.isIndexed = true;
        }
        /// <summary>
        /// Keyed node: ReadValue finds its column by this key, and callback routing matches keyed
        /// targets by ordinal string equality on Key.
        /// </summary>
        public BindingNode(string key, IBindingAdvancer parent) : this(parent)
        {
            this.key = key;
            this.isIndexed = false;
        }
        public bool IsIndexed
        {
            get
            {
                return this.isIndexed;
            }
        }
        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
        }
        public string Key
        {
            get
            {
                return this.key;
            }
        }
        public int Index
        {
            get
            {
                return this.index;
            }
        }
        public bool IsHighlighted
        {
            set
            {
                this.isHighlighted = value;
            }
        }
        public int Level
        {
            set
            {
                this.level = value;
            }
        }

        public bool IsExhausted
        {
            get
            {
                return this.isExhausted;
            }
        }
        /// <summary>
        /// The node keeps no data source of its own and resolves it through its parent, so it reads
        /// whatever source the parent chain provides.
        /// </summary>
        public override global::RalraRa.OfficeWriter.Shared.DataSource DataSource
        {
            get
            {
                return this.parent.DataSource;
            }
        }
        /// <summary>
        /// True for an occurrence recorded by MarkFailed (count -1). An occurrence that kept only
        /// its first row has count 0 and is neither empty nor HasItems.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return this.counts[this.position] < 0;
            }
        }
        bool global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.IsEmpty
        {
            get
            {
                return this.IsEmpty;
            }
        }
        /// <summary>
        /// Count and the indexer also pass straight through to the parent.
        /// </summary>
        public int Count
        {
            get
            {
                return this.parent.Count;
            }
        }
        public global::RalraRa.OfficeWriter.Shared.DataItem this[int itemIndex]
        {
            get
            {
                return this.parent[itemIndex];
            }
        }
        /// <summary>
        /// Routes like RegisterCallback but wraps the callback first. The wrapper captures this
        /// node, so the IsSuppressed check uses the registering node even after the action has been
        /// passed up to an ancestor.
        /// </summary>
        public void RegisterGuardedCallback(global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingTarget target, global::System.Action<BindingNode> callback)
        {
            global::System.Action<BindingNode> action = delegate (global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.BindingNode node)
            {
                if (!this.IsSuppressed())
                {
                    callback(node);
                }
            };
            // An indexed target stays only on an indexed node with an equal index, and a keyed
            // target only on a keyed node with an equal key. Otherwise it goes to the parent.
            // Example: target key "Region" on a keyed node "City" moves up; on node "Region" it is
            // stored here.
            if (target.IsIndexed)
            {
                if (!this.IsIndexed)
                {
                    this.parent.RegisterCallback(target, action);
                }
                else if (target.Index != this.Index)
                {
                    this.parent.RegisterCallback(target, action);
                }
                else
                {
                    this.callbacks.Add(action);
                }
            }
            else if (this.IsIndexed)
            {
                this.parent.RegisterCallback(target, action);
            }
            else if (target.Key == this.Key)
            {
                this.callbacks.Add(action);
            }
            else
            {
                this.parent.RegisterCallback(target, action);
            }
        }
        void global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.RegisterGuardedCallback(global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingTarget target, global::System.Action<BindingNode> callback)
        {
            this.RegisterGuardedCallback(target, callback);
        }
        /// <summary>
        /// Same routing as RegisterGuardedCallback, without the suppression wrapper.
        /// </summary>
        public void RegisterCallback(global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingTarget target, global::System.Action<BindingNode> callback)
        {
            if (target.IsIndexed)
            {
                if (!this.IsIndexed)
                {
                    this.parent.RegisterCallback(target, callback);
                }
                else if (target.Index != this.Index)
                {
                    this.parent.RegisterCallback(target, callback);
                }
                else
                {
                    this.callbacks.Add(callback);
                }
            }
            else if (this.IsIndexed)
            {
                this.parent.RegisterCallback(target, callback);
            }
            else if (target.Key == this.Key)
            {
                this.callbacks.Add(callback);
            }
            else
            {
                this.parent.RegisterCallback(target, callback);
            }
        }
        void global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.RegisterCallback(global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingTarget target, global::System.Action<BindingNode> callback)
        {
            this.RegisterCallback(target, callback);
        }
        /// <summary>
        /// True only when the selected occurrence kept at least one row after its first.
        /// </summary>
        public bool HasItems()
        {
            return this.counts[this.position] > 0;
        }
        bool global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.HasItems()
        {
            return this.HasItems();
        }

        /// <summary>
        /// Selects the next recorded occurrence; from the initial -1 the first call selects
        /// counts[0].
        /// </summary>
        public void NextPosition()
        {
            this.position++;
        }
        void global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.NextPosition()
        {
            this.NextPosition();
        }

        public bool TryAdvance()
        {
            return this.Advance();
        }
        bool global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.TryAdvance()
        {
            return this.TryAdvance();
        }
        /// <summary>
        /// Replays one recorded occurrence row by row, spending its count. It also needs the parent
        /// to advance, so either running out ends the group.
        /// </summary>
        public bool Advance()
        {
            this.isExhausted = false;
            // Post-decrement: remaining is the count before this call. Example: a count of 2 gives
            // remaining 2, then 1, then 0, so two calls succeed and the third exhausts the node,
            // matching a three-row group.
            int remaining = this.counts[this.position]--;
            if (remaining > 0 && this.parent.TryAdvance())
            {
                return true;
            }
            this.isExhausted = true;
            // Reached both when the count is spent and when the parent cannot advance.
            base.OnExhausted();
            return false;
        }
        bool global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.Advance()
        {
            return this.Advance();
        }
        /// <summary>
        /// The next row stays in the group only if every ancestor stays in its group and this
        /// column's next value equals currentValue. The next value is read once and cached in
        /// newValue, and later calls answer true from that cache until Refresh consumes it. After a
        /// mismatch sets hasFailed, every call returns false until Steps clears it.
        /// </summary>
        public bool IsSameGroup()
        {
            if (this.hasNewValue)
            {
                if (!this.hasFailed)
                {
                    return true;
                }
            }
            else if (!this.hasFailed && this.parent.IsSameGroup())
            {
                // Reads through the parent's data source, the same source ancestors read when they
                // make their own checks.
                this.newValue = this.ReadValue(this.parent.DataSource);
                this.hasNewValue = true;
                // Uses object.Equals on the boxed values, so an Int64 and a Double holding the
                // same number compare unequal, and two null values compare equal.
                if (object.Equals(this.currentValue, this.newValue))
                {
                    return true;
                }
            }
            this.hasFailed = true;
            return false;
        }
        bool global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.IsSameGroup()
        {
            return this.IsSameGroup();
        }
        /// <summary>
        /// Extends the current occurrence by one row only when the group check passes and the
        /// parent also moves on. The increment goes to the last entry Steps appended, not to the
        /// entry at position.
        /// </summary>
        public bool TryMoveNext()
        {
            if (!this.hasFailed && this.IsSameGroup() && this.parent.TryMoveNext())
            {
                base.OnAdvanced();
                // Example: Steps appended 0 and two further rows match before a mismatch, so this
                // entry ends at 2.
                this.counts[this.counts.Count - 1] = this.counts[this.counts.Count - 1] + 1;
                return true;
            }
            // Failure is sticky, so later TryMoveNext calls fail without reading again.
            this.hasFailed = true;
            return false;
        }
        bool global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingAdvancer.TryMoveNext()
        {
            return this.TryMoveNext();
        }

        /// <summary>
        /// Records a skipped occurrence for this node only: appends -1 so IsEmpty holds there, and
        /// raises OnFinished without visiting its own children. Always returns false.
        /// </summary>
        public bool MarkFailed()
        {
            this.hasFailed = true;
            this.counts.Add(-1);
            base.OnFinished();
            return false;
        }
        bool global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingNode.MarkFailed()
        {
            return this.MarkFailed();
        }
        /// <summary>
        /// Records one occurrence of this group, yielding for each step of the subtree and true for
        /// each extra row this node absorbs.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<bool> Steps()
        {
            this.OnAdvanced();
            this.hasFailed = false;
            // New entry for this occurrence, starting at zero extra rows.
            this.counts.Add(0);
            while (true)
            {
                foreach (global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingNode child in this.children)
                {
                    // hasFailed can turn true partway through the loop, because a child's
                    // IsSameGroup calls this node's IsSameGroup. The remaining children are then
                    // marked failed, so each child still gets exactly one entry per pass of this
                    // loop.
                    if (this.hasFailed)
                    {
                        child.MarkFailed();
                    }
                    else
                    {
                        foreach (bool step in child.Steps())
                        {
                            yield return step;
                        }
                    }
                }
                // Runs the children again for every row that joins this group, and ends the
                // occurrence at the first row that does not.
                if (!this.TryMoveNext())
                {
                    break;
                }
                yield return true;
            }
            this.OnFinished();
        }

        /// <summary>
        /// Promotes the cached next value to currentValue, or reads it fresh when none is cached.
        /// Then it recurses so every descendant compares against the new row.
        /// </summary>
        public void Refresh()
        {
            if (this.hasNewValue)
            {
                this.currentValue = this.newValue;
                this.hasNewValue = false;
            }
            else
            {
                this.currentValue = this.ReadValue(this.parent.DataSource);
            }
            foreach (global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.IBindingNode child in this.children)
            {
                child.Refresh();
            }
        }
        /// <summary>
        /// Runs each stored callback with this node, then sets the list to null, so the callbacks
        /// stored here run once.
        /// </summary>
        public void InvokeCallbacks()
        {
            foreach (global::System.Action<global::RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers.BindingNode> action in this.callbacks)
            {
                action(this);
            }
            this.callbacks = null;
        }

        /// <summary>
        /// Reads this node's column from the source and converts it by its OleDbType. Values of one
        /// kind then box to one CLR type, which is what the object.Equals comparison in IsSameGroup
        /// relies on.
        /// </summary>
        private object ReadValue(global::RalraRa.OfficeWriter.Shared.DataSource source)
        {
            int ordinal;
            if (this.isIndexed)
            {
                ordinal = source.GetOrdinal(this.index, true);
            }
            else
            {
                ordinal = source.GetOrdinal(this.key, true);
            }
            switch (source.GetColumnType(ordinal))
            {
                case global::System.Data.OleDb.OleDbType.Empty:
                    // Empty columns yield the DataItem.Empty value rather than null.
                    return global::RalraRa.OfficeWriter.Shared.DataItem.Empty;
                case global::System.Data.OleDb.OleDbType.SmallInt:
                case global::System.Data.OleDb.OleDbType.Integer:
                case global::System.Data.OleDb.OleDbType.TinyInt:
                case global::System.Data.OleDb.OleDbType.BigInt:
                    return source.GetInteger(ordinal);
                case global::System.Data.OleDb.OleDbType.Boolean:
                    {
                        // A null boolean stays null instead of becoming false.
                        bool? flag = source.GetBoolean(ordinal);
                        if (flag == null)
                        {
                            return null;
                        }
                        return flag.Value;
                    }
                case global::System.Data.OleDb.OleDbType.Numeric:
                case global::System.Data.OleDb.OleDbType.Decimal:
                    {
                        // Numeric and Decimal are read as text and parsed to double with
                        // double.Parse, which uses the current culture's number format. A null
                        // string stays null.
                        string s = source.GetString(ordinal);
                        if (s == null)
                        {
                            return null;
                        }
                        return double.Parse(s);
                    }
                case global::System.Data.OleDb.OleDbType.Single:
                case global::System.Data.OleDb.OleDbType.Double:
                case global::System.Data.OleDb.OleDbType.Currency:
                case global::System.Data.OleDb.OleDbType.VarNumeric:
                    return source.GetDouble(ordinal);
                case global::System.Data.OleDb.OleDbType.Date:
                case global::System.Data.OleDb.OleDbType.DBDate:
                case global::System.Data.OleDb.OleDbType.DBTime:
                case global::System.Data.OleDb.OleDbType.DBTimeStamp:
                    return source.GetDateTime(ordinal);
                case global::System.Data.OleDb.OleDbType.VarBinary:
                case global::System.Data.OleDb.OleDbType.LongVarBinary:
                case global::System.Data.OleDb.OleDbType.Binary:
                    return source.GetBytes(ordinal);
                case global::System.Data.OleDb.OleDbType.BSTR:
                case global::System.Data.OleDb.OleDbType.Char:
                case global::System.Data.OleDb.OleDbType.IDispatch:
                case global::System.Data.OleDb.OleDbType.Error:
                case global::System.Data.OleDb.OleDbType.Variant:
                case global::System.Data.OleDb.OleDbType.IUnknown:
                case global::System.Data.OleDb.OleDbType.WChar:
                case global::System.Data.OleDb.OleDbType.UnsignedTinyInt:
                case global::System.Data.OleDb.OleDbType.UnsignedSmallInt:
                case global::System.Data.OleDb.OleDbType.UnsignedInt:
                case global::System.Data.OleDb.OleDbType.VarWChar:
                case global::System.Data.OleDb.OleDbType.LongVarWChar:
                case global::System.Data.OleDb.OleDbType.PropVariant:
                case global::System.Data.OleDb.OleDbType.VarChar:
                case global::System.Data.OleDb.OleDbType.LongVarChar:
                // Text, unsigned integer, variant-like and any unlisted types fall through to the
                // untyped GetValue.
                default:
                    return source.GetValue(ordinal);
            }
        }
    }
}
