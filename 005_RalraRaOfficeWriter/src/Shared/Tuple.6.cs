namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The base type of all six-object Tuples.
    /// </summary>
    /// <typeparam name="T1">Type of the first object.</typeparam>
    /// <typeparam name="T2">Type of the second object.</typeparam>
    /// <typeparam name="T3">Type of the third object.</typeparam>
    /// <typeparam name="T4">Type of the fourth object.</typeparam>
    /// <typeparam name="T5">Type of the fifth object.</typeparam>
    /// <typeparam name="T6">Type of the sixth object.</typeparam>
    internal class Tuple<T1, T2, T3, T4, T5, T6> : Tuple<T1, T2, T3, T4, T5>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tuple&lt;T1,T2,T3,T4,T5,T6>"/> class.
        /// </summary>
        /// <param name="item1">The value of the first object in the tuple.</param>
        /// <param name="item2">The value of the second object in the tuple</param>
        /// <param name="item3">The value of the third object in the tuple.</param>
        /// <param name="item4">The value of the fourth object in the tuple.</param>
        /// <param name="item5">The value of the fifth object in the tuple.</param>
        /// <param name="item6">The value of the sixth object in the tuple.</param>
        public Tuple(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6)
            : base(item1, item2, item3, item4, item5)
        {
            this.Item6 = item6;
        }

        /// <summary>
        /// Gets the value of the <see cref="Tuple&lt;T1, T2, T3, T4, T5, T6>"/>'s sixth item. 
        /// </summary>
        public T6 Item6 { get; set; }

        /// <summary>
        /// Gets a value that represents the number of objects in the tuple.
        /// </summary>
        public override int Count
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// The base call compares Item1 to Item5 and checks that both tuples report Count 6. Equal
        /// counts mean obj is a six-item tuple, so the cast is sound.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                Tuple<T1, T2, T3, T4, T5, T6> tuple = (Tuple<T1, T2, T3, T4, T5, T6>)obj;
                // A null Item6 equals only another null Item6; otherwise Item6's own Equals
                // decides.
                if (this.Item6 == null)
                {
                    return tuple.Item6 == null;
                }
                return this.Item6.Equals(tuple.Item6);
            }
            return false;
        }

        protected override string ItemsToString()
        {
            // Adds the sixth item after the five printed by the base, so ToString on six items
            // shows "Tuple<6>(a, b, c, d, e, f)", with nulls printed as "null".
            return base.ItemsToString() + ", " + (this.Item6 == null ? "null" : this.Item6.ToString());
        }
    }
}
