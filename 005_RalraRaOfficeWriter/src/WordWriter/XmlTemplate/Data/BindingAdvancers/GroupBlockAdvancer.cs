/*
 * Groups consecutive rows of a parent repeating advancer that share one column value, counting
 * each group in a pre-iteration pass and replaying those counts while writing. During
 * pre-iteration, PreIterateRow opens a new count. PreIterateNext then peeks the parent's next row
 * through GetData and advances the parent only while the value equals the current one, and SetData
 * moves a peeked value into current. At write time StartFirstRepetition selects the next count and
 * Next consumes it, forwarding to the parent's NestedNext until the group is exhausted. Column
 * references are resolved up the chain of parents, and their callbacks are held until
 * FinalizeFields runs them.
 */
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
    using System.Collections.Generic;
    using System;

    using RalraRa.OfficeWriter.Shared;
    using System.Data.OleDb;

    internal class GroupBlockAdvancer : RepeatingAdvancer, IRepeatingAdvancer, IBindingAdvancer
    {
        #region Constructors and Destructors

        /// <summary>
        /// Registers itself with the parent binding and starts groupIndex at -1, so the first
        /// StartFirstRepetition call selects count 0.
        /// </summary>
        private GroupBlockAdvancer(IRepeatingAdvancer binding)
        {
            this.binding = binding;
            binding.Add(this);
            this.nestedAdvancers = new List<IBindingAdvancer>();

            this.numberOfRepetitionsInGrouping = new List<int>();
            this.groupIndex = -1;
            this.matchingFields = new List<Action<GroupBlockAdvancer>>();
        }

        /// <summary>
        /// Groups by column position; Ordinal is true, so only position-based column references can
        /// match it.
        /// </summary>
        public GroupBlockAdvancer(int columnNumber, IRepeatingAdvancer binding)
            : this(binding)
        {
            this.columnNumber = columnNumber;
            this.ordinal = true;
        }

        /// <summary>
        /// Groups by column name; only name-based references with an equal name can match it.
        /// </summary>
        public GroupBlockAdvancer(string columnName, IRepeatingAdvancer binding)
            : this(binding)
        {
            this.columnName = columnName;
            this.ordinal = false;
        }

        #endregion

        #region Public Properties

        public bool PreIterated
        {
            set { this.preIterated = value; }
        }

        public bool Ordinal
        {
            get { return this.ordinal; }
        }

        public string OriginalText
        {
            get { return this.originalText; }
        }

        public string ColumnName
        {
            get { return this.columnName; }
        }

        public int ColumnNumber
        {
            get { return this.columnNumber; }
        }

        public bool PreIterate
        {
            set { this.preIterated = value; }
        }

        public int DataColumn
        {
            set { this.dataColumn = value; }
        }

        public bool FirstRow
        {
            get { return this.firstRow; }
        }

        #endregion

        #region Implemented Interface Members

        #region IBindingAdvancer Members

        public override ISimpleBinding PreIteratingBinding
        {
            get { return this.binding.PreIteratingBinding; }
        }

        public bool AfterLast
        {
            // True once the current group's count is negative: either SetZeroRepetitions stored
            // -1, or Next post-decremented a count of 0. StartFirstRepetition must have run first,
            // since index -1 is out of range.
            get { return this.numberOfRepetitionsInGrouping[this.groupIndex] < 0; }
        }

        public int ColumnCount
        {
            get { return this.binding.ColumnCount; }
        }

        public MarkerData this[int i]
        {
            get { return this.binding[i]; }
        }

        public void MatchGroupBlockAdvancer(IDataColumnReference reference,
                                            Action<GroupBlockAdvancer> setGroupBlockAdvancer)
        {
            // When run, this wrapper calls the setter only if the advancer that made this request
            // has no nested groups. HasNestedGroups is read when FinalizeFields runs the wrapper,
            // not now.
            Action<GroupBlockAdvancer> action = advancer =>
                                                    {
                                                        if (!HasNestedGroups)
                                                        {
                                                            setGroupBlockAdvancer(advancer);
                                                        }
                                                    };
            // A reference matches this group only if both address the column the same way
            // (position or name) and the position or name is equal. Otherwise the request passes
            // to the parent, which repeats the test up the chain.
            if (reference.OrdinalColumn)
            {
                if (Ordinal && reference.ColumnNumber == ColumnNumber)
                {
                    this.matchingFields.Add(action);
                }
                else
                {
                    this.binding.NestedMatchGroupBlockAdvancer(reference, action);
                }
            }
            else
            {
                if (!Ordinal && reference.ColumnName == ColumnName)
                {
                    this.matchingFields.Add(action);
                }
                else
                {
                    this.binding.NestedMatchGroupBlockAdvancer(reference, action);
                }
            }
        }

        /// <summary>
        /// Uses the same matching as MatchGroupBlockAdvancer, but stores the received callback
        /// unchanged, so the HasNestedGroups check stays tied to the advancer where the request
        /// began.
        /// </summary>
        public void NestedMatchGroupBlockAdvancer(IDataColumnReference reference,
                                                  Action<GroupBlockAdvancer> setGroupBlockAdvancer)
        {
            if (reference.OrdinalColumn)
            {
                if (Ordinal && reference.ColumnNumber == ColumnNumber)
                {
                    this.matchingFields.Add(setGroupBlockAdvancer);
                }
                else
                {
                    this.binding.NestedMatchGroupBlockAdvancer(reference, setGroupBlockAdvancer);
                }
            }
            else
            {
                if (!Ordinal && reference.ColumnName == ColumnName)
                {
                    this.matchingFields.Add(setGroupBlockAdvancer);
                }
                else
                {
                    this.binding.NestedMatchGroupBlockAdvancer(reference, setGroupBlockAdvancer);
                }
            }
        }

        /// <summary>
        /// True while more rows remain in the current group, that is, while its count is still
        /// above zero.
        /// </summary>
        public bool HasNext()
        {
            return this.numberOfRepetitionsInGrouping[this.groupIndex] > 0;
        }

        public void StartFirstRepetition()
        {
            this.groupIndex++;
        }

        public bool NestedNext()
        {
            return Next();
        }

        /// <summary>
        /// Post-decrement example: a group counted as 2 (three rows) returns true twice, forwarding
        /// to the parent's NestedNext each time. On the third call it sees 0 and leaves -1, so
        /// AfterLast is true; it then sets firstRow and calls NextWritingSet.
        /// </summary>
        public bool Next()
        {
            // firstRow stays false only for rows inside a group; it is set back to true whenever
            // the group ends.
            this.firstRow = false;
            if (this.numberOfRepetitionsInGrouping[this.groupIndex]-- > 0)
            {
                if (this.binding.NestedNext())
                {
                    return true;
                }
                else
                {
                    // The parent ran out of rows before the count did, so the group ends early,
                    // the same way as an exhausted count.
                    this.firstRow = true;
                    NextWritingSet();
                    return false;
                }
            }
            else
            {
                this.firstRow = true;
                NextWritingSet();
                return false;
            }
        }

        /// <summary>
        /// Returns whether the parent's next row belongs to this group. The value read by GetData
        /// is cached in peek until SetData consumes it, so repeated calls do not read again. A
        /// cached peek yields true only while afterLast is unset.
        /// </summary>
        public bool PreIteratePeek()
        {
            if (this.peekDataIsSet)
            {
                if (!this.afterLast)
                {
                    return true;
                }
            }
            else
            {
                if (!this.afterLast && this.binding.PreIteratePeek())
                {
                    this.peek = GetData(this.binding.PreIteratingBinding);
                    this.peekDataIsSet = true;
                    // object.Equals compares boxed values, so two equal long values, or two nulls,
                    // count as the same group.
                    if (object.Equals(this.current, this.peek))
                    {
                        return true;
                    }
                }
            }
            // A mismatch, or a parent with no next row, ends the group; afterLast stays set until
            // PreIterateRow starts the next group.
            this.afterLast = true;
            return false;
        }

        public bool PreIterateNext()
        {
            // Order matters: the peek must match before the parent is advanced, so a row with a
            // different value is left for the next group.
            if (!this.afterLast && PreIteratePeek() && this.binding.PreIterateNext())
            {
                UpdateFormulas();
                // Counts the extra row into the newest entry, the one PreIterateRow added for this
                // group.
                this.numberOfRepetitionsInGrouping[this.numberOfRepetitionsInGrouping.Count - 1]++;
                return true;
            }
            else
            {
                this.afterLast = true;
                return false;
            }
        }

        /// <summary>
        /// Records a group of no rows as -1 so that AfterLast is true at write time. It still
        /// advances the formula set once, as a finished group does at the end of PreIterateRow.
        /// </summary>
        public bool SetZeroRepetitions()
        {
            this.afterLast = true;
            this.numberOfRepetitionsInGrouping.Add(-1);
            AdvanceFormulaSet();
            return false;
        }

        /// <summary>
        /// Pre-iterates one group. It opens its count at 0 for the row already current and gives
        /// each nested advancer an entry for that row, then for each further matching row yields
        /// true and repeats the nested step. Nested results are yielded through, so the caller
        /// drives the whole tree lazily. Example: values A, A, B starting at the current row leave
        /// this group's entry at 1 and stop before B.
        /// </summary>
        public IEnumerable<bool> PreIterateRow()
        {
            UpdateFormulas();
            this.afterLast = false;
            this.numberOfRepetitionsInGrouping.Add(0);
            foreach (IBindingAdvancer nestedAdvancer in this.nestedAdvancers)
            {
                // Once this group has run past its last row, nested advancers get a -1 entry
                // instead of being pre-iterated, so each one still gains exactly one entry per row
                // of this group.
                if (this.afterLast)
                {
                    nestedAdvancer.SetZeroRepetitions();
                }
                else
                {
                    foreach (bool b in nestedAdvancer.PreIterateRow())
                    {
                        yield return b;
                    }
                }
            }
            while (PreIterateNext())
            {
                yield return true;
                foreach (IBindingAdvancer nestedAdvancer in this.nestedAdvancers)
                {
                    if (this.afterLast)
                    {
                        nestedAdvancer.SetZeroRepetitions();
                    }
                    else
                    {
                        foreach (bool b in nestedAdvancer.PreIterateRow())
                        {
                            yield return b;
                        }
                    }
                }
            }
            AdvanceFormulaSet();
        }

        /// <summary>
        /// Fixes the current group value, reusing a cached peek when present so the row is not read
        /// twice, then lets nested advancers do the same.
        /// </summary>
        public void SetData()
        {
            if (this.peekDataIsSet)
            {
                this.current = this.peek;
                this.peekDataIsSet = false;
            }
            else
            {
                this.current = GetData(this.binding.PreIteratingBinding);
            }
            foreach (IBindingAdvancer advancer in this.nestedAdvancers)
            {
                advancer.SetData();
            }
        }

        /// <summary>
        /// Runs every callback collected by the match methods, passing this advancer, then drops
        /// the list. A match request made after this would meet a null list, so all match requests
        /// must come first.
        /// </summary>
        public void FinalizeFields()
        {
            foreach (var action in this.matchingFields)
            {
                action(this);
            }
            this.matchingFields = null;
        }

        #endregion

        #endregion

        #region Fields

        /// <summary>
        /// Parent advancer. It supplies rows and column data, and takes the NestedNext and match
        /// calls that move up the chain.
        /// </summary>
        private readonly IRepeatingAdvancer binding;
        private bool afterLast;
        private string columnName;
        private int columnNumber;
        /// <summary>
        /// Column value of the group being pre-iterated; it is compared with peek to decide whether
        /// the next row joins the group.
        /// </summary>
        private object current;
        private int dataColumn;
        private bool firstRow = true;
        /// <summary>
        /// Index into numberOfRepetitionsInGrouping of the group being written; advanced by
        /// StartFirstRepetition.
        /// </summary>
        private int groupIndex;
        private List<Action<GroupBlockAdvancer>> matchingFields;
        /// <summary>
        /// Holds one entry per group in pre-iteration order: the number of rows after the first, or
        /// -1 for an empty group. Next decrements the entry during writing.
        /// </summary>
        private IList<int> numberOfRepetitionsInGrouping;
        private bool ordinal;
        private string originalText;
        private object peek;
        /// <summary>
        /// True while peek holds a value read by PreIteratePeek that SetData has not yet consumed.
        /// </summary>
        private bool peekDataIsSet;
        private bool preIterated;

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads this group's column from the given binding, found by position or name, and
        /// converts it by OleDb type. Integer types become long, decimals are parsed from their
        /// string form to double, and floating and currency types become double. Booleans, dates
        /// and binary values go through their own getters; nulls come back as null.
        /// </summary>
        private object GetData(ISimpleBinding binding)
        {
            int num = ordinal ? binding.GetColumnNumber(columnNumber, true) : binding.GetColumnNumber(columnName, true);
            OleDbType fieldType = binding.GetFieldType(num);
            switch (fieldType)
            {
                case OleDbType.Empty:
                    return MarkerData.Null;
                case OleDbType.SmallInt:
                case OleDbType.Integer:
                case OleDbType.TinyInt:
                case OleDbType.BigInt:
                    return binding.GetLong(num);
                case OleDbType.Decimal:
                case OleDbType.Numeric:
                    {
                        string text = binding.GetString(num);
                        if (text != null)
                        {
                            // double.Parse uses the current culture's number format, so the string
                            // form must match it.
                            return double.Parse(text);
                        }
                        return null;
                    }
                case OleDbType.Single:
                case OleDbType.Double:
                case OleDbType.Currency:
                case OleDbType.VarNumeric:
                    {
                        double? num3 = binding.GetDouble(num);
                        if (num3 == null)
                        {
                            return null;
                        }
                        return num3.Value;
                    }
                case OleDbType.Boolean:
                    {
                        bool? flag = binding.GetBoolean(num);
                        if (flag != null)
                        {
                            return flag.Value;
                        }
                        return null;
                    }
                case OleDbType.Date:
                case OleDbType.DBDate:
                case OleDbType.DBTime:
                case OleDbType.DBTimeStamp:
                    return binding.GetDate(num);
                case OleDbType.Binary:
                case OleDbType.VarBinary:
                case OleDbType.LongVarBinary:
                    return binding.GetBytes(num);
            }
            // Any type not listed above, such as a character type, is read as a string.
            return binding.GetString(num);
        }

        #endregion
    }
}
