namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The base type of all quadruple Tuples.
    /// </summary>
    /// <typeparam name="T1">Type of the first object.</typeparam>
    /// <typeparam name="T2">Type of the second object.</typeparam>
    /// <typeparam name="T3">Type of the third object.</typeparam>
    /// <typeparam name="T4">Type of the fourth object.</typeparam>
    internal class Tuple<T1, T2, T3, T4> : Tuple<T1, T2, T3>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tuple&lt;T1,T2,T3,T4>"/> class.
        /// </summary>
        /// <param name="item1">The value of the first object in the tuple.</param>
        /// <param name="item2">The value of the second object in the tuple</param>
        /// <param name="item3">The value of the third object in the tuple.</param>
        /// <param name="item4">The value of the fourth object in the tuple.</param>
        public Tuple(T1 item1, T2 item2, T3 item3, T4 item4)
            : base(item1, item2, item3)
        {
            this.Item4 = item4;
        }

        /// <summary>
        /// Gets the value of the <see cref="Tuple&lt;T1, T2, T3, T4>"/>'s fourth item. 
        /// </summary>
        public T4 Item4 { get; set; }

        /// <summary>
        /// Gets a value that indicates the number of objects in the tuple, namely 4.
        /// </summary>
        public override int Count
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// The base chain compares Item1 to Item3 and the Count. Equal counts mean obj is at least
        /// a quadruple, so the cast cannot fail.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                Tuple<T1, T2, T3, T4> tuple = (Tuple<T1, T2, T3, T4>)obj;
                // A null Item4 matches only another null; otherwise Item4's own Equals decides.
                if (this.Item4 == null)
                {
                    return tuple.Item4 == null;
                }
                return this.Item4.Equals(tuple.Item4);
            }
            return false;
        }

        protected override string ItemsToString()
        {
            // Appends the fourth item after the first three, separated by ", ", with a null shown
            // as "null".
            return base.ItemsToString() + ", " + (this.Item4 == null ? "null" : this.Item4.ToString());
        }
    }
}
