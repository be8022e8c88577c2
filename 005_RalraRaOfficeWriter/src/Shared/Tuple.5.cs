namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The base type of all five-object Tuples.
    /// </summary>
    /// <typeparam name="T1">Type of the first object.</typeparam>
    /// <typeparam name="T2">Type of the second object.</typeparam>
    /// <typeparam name="T3">Type of the third object.</typeparam>
    /// <typeparam name="T4">Type of the fourth object.</typeparam>
    /// <typeparam name="T5">Type of the fifth object.</typeparam>
    internal class Tuple<T1, T2, T3, T4, T5> : Tuple<T1, T2, T3, T4>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tuple&lt;T1,T2,T3,T4,T5>"/> class.
        /// </summary>
        /// <param name="item1">The value of the first object in the tuple.</param>
        /// <param name="item2">The value of the second object in the tuple</param>
        /// <param name="item3">The value of the third object in the tuple.</param>
        /// <param name="item4">The value of the fourth object in the tuple.</param>
        /// <param name="item5">The value of the fifth object in the tuple.</param>
        public Tuple(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5)
            : base(item1, item2, item3, item4)
        {
            this.Item5 = item5;
        }

        /// <summary>
        /// Gets the value of the <see cref="Tuple&lt;T1, T2, T3, T4, T5>"/>'s fifth item. 
        /// </summary>
        public T5 Item5 { get; set; }

        /// <summary>
        /// Gets a value that indicates the number of objects in the tuple.
        /// </summary>
        public override int Count
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// The base call compares Item1 to Item4 and checks that both tuples report Count 5. Only
        /// after that is obj cast to a five-item tuple.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                Tuple<T1, T2, T3, T4, T5> tuple = (Tuple<T1, T2, T3, T4, T5>)obj;
                // A null Item5 equals only another null Item5; otherwise Item5's own Equals
                // decides.
                if (this.Item5 == null)
                {
                    return tuple.Item5 == null;
                }
                return this.Item5.Equals(tuple.Item5);
            }
            return false;
        }

        protected override string ItemsToString()
        {
            // Appends the fifth item to the base text, so items 1 to 5 print as "1, 2, 3, 4, 5",
            // with null shown as "null".
            return base.ItemsToString() + ", " + (this.Item5 == null ? "null" : this.Item5.ToString());
        }
    }
}
