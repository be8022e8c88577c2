/*
 * Wraps another binding cursor and steps through runs of consecutive records whose value in one
 * column (chosen by index or by name) equals the current value, stopping when the value changes.
 * GoThroughData drives a pass: it nests the registered child advancers inside each step and pushes
 * a per-pass count of produced steps into dataCounters. A later replay selects entries with
 * AdvanceCount and uses them up through AdvanceWrapper or IsAfterLast. Change callbacks keyed to
 * this cursor's column are kept here, and the rest are passed down the wrapped chain. Column
 * values are read according to their OleDb type before being compared.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
    [System.Reflection.DefaultMember("Item")]
    internal partial class BindingCursor : BindingNodeBase, IBindingCursor
    {
        /// <summary>
        /// Underlying cursor: source, schema, row movement and any registration not matching this
        /// cursor's column are delegated to it.
        /// </summary>
        private IBindingCursor wrapped;
        private bool atEnd;
        private List<IBindingAdvancer> registeredDispensers;
        /// <summary>
        /// One entry per pass. GoThroughData pushes 0 and each successful Current adds one.
        /// AdvanceOuter pushes -1 for a skipped pass. Entries are read back at index
        /// currentCounter.
        /// </summary>
        private List<int> dataCounters;
        /// <summary>
        /// Starts at -1 so the first AdvanceCount selects entry 0; IsBeforeFirst, IsRegistered or
        /// AdvanceWrapper before that would index -1 and throw.
        /// </summary>
        private int currentCounter;
        /// <summary>
        /// Callbacks for this cursor's own column, run by SignalChange.
        /// </summary>
        private List<Action<BindingCursor>> onCurrentChangeActions;

        private int dataTableIndex;
        private string dataTableColumn;
        private bool isColumnId;
        private string bindingName;
        private bool setInNull;
        private int objectType;

        /// <summary>
        /// Once set, Current and AdvanceInner return false without touching the wrapped cursor
        /// until GoThroughData clears it.
        /// </summary>
        private bool completedInterruptedAdvance;
        /// <summary>
        /// Converted column value of the run in progress; compared against each newly read value.
        /// </summary>
        private object currentValue;
        /// <summary>
        /// Value read ahead by AdvanceInner and kept until Unwind promotes it to currentValue.
        /// </summary>
        private object nextValue;
        private bool hasNextValue;

        private BindingCursor(IBindingCursor wrappedAdvancer)
        {
            /*
             * Initialize all state.
             */
            atEnd = true;
            wrapped = wrappedAdvancer;
            // The cursor announces itself to the cursor it wraps as soon as it is built.
            wrappedAdvancer.Register(this);

            registeredDispensers = new List<IBindingAdvancer>();
            dataCounters = new List<int>();
            currentCounter = -1;

            onCurrentChangeActions = new List<Action<BindingCursor>>();
        }

        /// <summary>
        /// Index-keyed form: Register matches registrants by ColumnId, and ConvertObjectToSchema
        /// looks the column up by index.
        /// </summary>
        public BindingCursor(Int32 columnId, IBindingCursor reader)
            : this(reader)
        {
            dataTableIndex = columnId;
            isColumnId = true;
        }

        /// <summary>
        /// Name-keyed form: registrants are matched by ColumnName, and the column lookup is by
        /// name.
        /// </summary>
        public BindingCursor(String columnName, IBindingCursor reader)
            : this(reader)
        {
            dataTableColumn = columnName;
            isColumnId = false;
        }

        public bool IsColumnId()
        {
            return isColumnId;
        }

        public string BindingName()
        {
            return bindingName;
        }

        public string ColumnName()
        {
            return dataTableColumn;
        }

        public int ColumnId()
        {
            return dataTableIndex;
        }

        public void SetInNull(bool value)
        {
            setInNull = value;
        }

        public void SetObjectType(int value)
        {
            objectType = value;
        }

        public bool IsAtEnd()
        {
            return atEnd;
        }

        public override ItemSource GetSource()
        {
            return wrapped.GetSource();
        }

        /// <summary>
        /// True for an entry pushed by AdvanceOuter, or for one AdvanceWrapper has already
        /// decremented past zero.
        /// </summary>
        public bool IsBeforeFirst()
        {
            return dataCounters[currentCounter] < 0;
        }

        bool IBindingCursor.IsBeforeFirst()
        {
            return IsBeforeFirst();
        }

        public int FieldCount()
        {
            return wrapped.FieldCount();
        }

        public BindingValue GetSchema(int fieldIndex)
        {
            return wrapped.GetSchema(fieldIndex);
        }

        public void Register(BindingTarget countRegistree, Action<BindingCursor> onCurrentChange)
        {
            // The suspension check runs when the callback fires, not when it is registered.
            Action<BindingCursor> cloned = cursor => { if (!IsSuspended()) onCurrentChange(cursor); };

            // A registrant is kept only if it uses the same kind of key with an equal value. For
            // example, with column 3, a registrant with ColumnId 3 stays here, while ColumnId 4 or
            // any name-keyed registrant is forwarded.
            if (countRegistree.IsColumnId())
            {
                if (IsColumnId() && countRegistree.ColumnId() == ColumnId())
                {
                    onCurrentChangeActions.Add(cloned);
                }
                else
                {
                    wrapped.RegisterUnwrapped(countRegistree, cloned);
                }
            }
            else
            {
                if (!IsColumnId() && countRegistree.ColumnName() == ColumnName())
                {
                    onCurrentChangeActions.Add(cloned);
                }
                else
                {
                    wrapped.RegisterUnwrapped(countRegistree, cloned);
                }
            }
        }

        void IBindingCursor.Register(BindingTarget countRegistree, Action<BindingCursor> onCurrentChange)
        {
            Register(countRegistree, onCurrentChange);
        }

        /// <summary>
        /// Same routing as Register, but the callback is stored as given, so a callback wrapped
        /// once upstream is not wrapped again.
        /// </summary>
        public void RegisterUnwrapped(BindingTarget countRegistree, Action<BindingCursor> onCurrentChange)
        {
            if (countRegistree.IsColumnId())
            {
                if (IsColumnId() && countRegistree.ColumnId() == ColumnId())
                {
                    onCurrentChangeActions.Add(onCurrentChange);
                }
                else
                {
                    wrapped.RegisterUnwrapped(countRegistree, onCurrentChange);
                }
            }
            else
            {
                if (!IsColumnId() && countRegistree.ColumnName() == ColumnName())
                {
                    onCurrentChangeActions.Add(onCurrentChange);
                }
                else
                {
                    wrapped.RegisterUnwrapped(countRegistree, onCurrentChange);
                }
            }
        }

        void IBindingCursor.RegisterUnwrapped(BindingTarget countRegistree, Action<BindingCursor> onCurrentChange)
        {
            RegisterUnwrapped(countRegistree, onCurrentChange);
        }

        /// <summary>
        /// True while the selected entry still has recorded steps left to replay.
        /// </summary>
        public bool IsRegistered()
        {
            return dataCounters[currentCounter] > 0;
        }

        bool IBindingCursor.IsRegistered()
        {
            return IsRegistered();
        }

        public void AdvanceCount()
        {
            currentCounter++;
        }

        void IBindingCursor.AdvanceCount()
        {
            AdvanceCount();
        }

        /// <summary>
        /// Not a pure query: it runs AdvanceWrapper, so each call uses up one recorded step.
        /// </summary>
        public bool IsAfterLast()
        {
            return AdvanceWrapper();
        }

        bool IBindingCursor.IsAfterLast()
        {
            return IsAfterLast();
        }

        public bool AdvanceWrapper()
        {
            atEnd = false;

            // Post-decrement: an entry of 2 gives true, then true, then (at 0) false and leaves
            // -1, which IsBeforeFirst then reports.
            if (dataCounters[currentCounter]-- <= 0)
            {
                atEnd = true;
                base.FinishAdvance();

                return false;
            }

            // Even with steps left, a false result from the wrapped cursor ends this cursor too.
            if (!wrapped.IsAfterLast())
            {
                atEnd = true;
                base.FinishAdvance();

                return false;
            }

            return true;
        }

        bool IBindingCursor.AdvanceWrapper()
        {
            return AdvanceWrapper();
        }

        public bool Current()
        {
            // AdvanceInner runs before wrapped.Current because of short-circuiting, so the value
            // check decides whether the wrapped cursor moves at all.
            if (!completedInterruptedAdvance && AdvanceInner() && wrapped.Current())
            {
                base.OnAdvanced();
                // Counts into the newest entry, the one pushed by the open GoThroughData pass, not
                // the entry at currentCounter.
                dataCounters[dataCounters.Count - 1]++;
                return true;
            }

            completedInterruptedAdvance = true;
            return false;
        }

        bool IBindingCursor.Current()
        {
            return Current();
        }

        public bool AdvanceInner()
        {
            // A buffered value answers true without advancing the wrapped cursor again; only
            // Unwind clears the buffer.
            if (hasNextValue && !completedInterruptedAdvance)
                return true;

            if (!completedInterruptedAdvance && wrapped.AdvanceInner())
            {
                nextValue = ConvertObjectToSchema(wrapped.GetSource());
                hasNextValue = true;

                // With current value A and records A, A, B, the first two reads return true.
                // Reading B stores it in nextValue, sets the interrupt flag and returns false.
                if (object.Equals(currentValue, nextValue))
                    return true;
            }

            completedInterruptedAdvance = true;
            return false;
        }

        bool IBindingCursor.AdvanceInner()
        {
            return AdvanceInner();
        }

        public bool AdvanceOuter()
        {
            // Marks a skipped pass: the -1 entry makes the later replay report before-first and
            // immediately false.
            completedInterruptedAdvance = true;
            dataCounters.Add(-1);
            base.StartAdvance();

            return false;
        }

        bool IBindingAdvancer.AdvanceOuter()
        {
            return AdvanceOuter();
        }

        /// <summary>
        /// Iterator: nothing runs until it is enumerated, and each yielded true is one step at this
        /// level or in a nested child.
        /// </summary>
        public IEnumerable<bool> GoThroughData()
        {
            OnAdvanced();
            completedInterruptedAdvance = false;
            // New counter for this pass, incremented by each successful Current.
            dataCounters.Add(0);

            // Children are walked once before the first step. After an interruption, each
            // remaining child only records a skipped pass.
            foreach (IBindingAdvancer d in registeredDispensers)
            {
                if (!completedInterruptedAdvance)
                {
                    foreach (bool value in d.GoThroughData())
                        yield return value;
                }
                else
                {
                    d.AdvanceOuter();
                }
            }

            // Each successful step yields once, then repeats the nested child walk, so children
            // see every step.
            while (Current())
            {
                yield return true;

                foreach (IBindingAdvancer d in registeredDispensers)
                {
                    if (!completedInterruptedAdvance)
                    {
                        foreach (bool value in d.GoThroughData())
                            yield return value;
                    }
                    else
                    {
                        d.AdvanceOuter();
                    }
                }
            }

            StartAdvance();
        }

        /// <summary>
        /// Moves the read-ahead value into currentValue so the next pass compares against the new
        /// run. Without one, it reads the value from the wrapped source.
        /// </summary>
        public void Unwind()
        {
            if (hasNextValue)
            {
                currentValue = nextValue;
                hasNextValue = false;
            }
            else
            {
                currentValue = ConvertObjectToSchema(wrapped.GetSource());
            }

            // Children are unwound as well, so the whole tree starts its next pass from the same
            // position.
            foreach (IBindingAdvancer d in registeredDispensers)
            {
                d.Unwind();
            }
        }

        public void SignalChange()
        {
            foreach (Action<BindingCursor> action in onCurrentChangeActions)
                action(this);

            // The list is dropped after the callbacks run, so this is a one-shot notification; any
            // later registration that routes here would find no list.
            onCurrentChangeActions = null;
        }

        #region private methods

        private Object ConvertObjectToSchema(ItemSource source)
        {
            int index;
            OleDbType oleType;
            string stringValue;

            // The index or the name is resolved to a column position according to the constructor
            // that was used.
            index = isColumnId ? source.ColumnId(dataTableIndex, true) : source.ColumnId(dataTableColumn, true);
            oleType = source.GetTypeForColumn(index);

            switch (oleType)
            {
                case OleDbType.Empty:
                    return BindingValue.NullValue;
                case OleDbType.SmallInt:
                case OleDbType.Integer:
                case OleDbType.TinyInt:
                    return source.Int32(index);
                case OleDbType.Single:
                case OleDbType.Double:
                case OleDbType.Currency:
                case OleDbType.VarNumeric:
                    return source.Float(index);
                case OleDbType.Numeric:
                case OleDbType.Decimal:
                    // Numeric and decimal values are read as text and parsed with Double.Parse,
                    // which uses the current culture and throws on text it cannot parse.
                    stringValue = source.String(index);
                    return stringValue == null ? null : (Object)Double.Parse(stringValue);
                case OleDbType.Date:
                case OleDbType.DBDate:
                case OleDbType.DBTime:
                case OleDbType.DBTimeStamp:
                    return source.DateTime(index);
                case OleDbType.Boolean:
                    // A missing boolean becomes null instead of false.
                    bool? boolValue = source.Boolean(index);
                    return boolValue.HasValue ? (Object)boolValue.Value : null;
                case OleDbType.Binary:
                case OleDbType.VarBinary:
                case OleDbType.LongVarBinary:
                    return source.Binary(index);
                case OleDbType.Char:
                case OleDbType.VarChar:
                case OleDbType.LongVarChar:
                case OleDbType.WChar:
                case OleDbType.VarWChar:
                case OleDbType.LongVarWChar:
                // BigInt falls through with the character types to the untyped read.
                case OleDbType.BigInt:
                default:
                    return source.ObjectByIndex(index);
            }
        }

        #endregion
    }
}
