namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The base type of all triple Tuples.
    /// </summary>
    /// <typeparam name="T1">Type of the first object.</typeparam>
    /// <typeparam name="T2">Type of the second object.</typeparam>
    /// <typeparam name="T3">Type of the third object.</typeparam>
    internal class Tuple<T1, T2, T3> : Tuple<T1, T2>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tuple&lt;T1,T2,T3>"/> class.
        /// </summary>
        /// <param name="item1">The value of the first object in the tuple.</param>
        /// <param name="item2">The value of the second object in the tuple.</param>
        /// <param name="item3">The value of the third object in the tuple.</param>
        public Tuple(T1 item1, T2 item2, T3 item3)
            : base(item1, item2)
        {
            this.Item3 = item3;
        }

        /// <summary>
        /// Gets the value of the <see cref="Tuple&lt;T1, T2, T3>"/>'s third item. 
        /// </summary>
        public T3 Item3 { get; set; }

        /// <summary>
        /// Gets a value that represents the number of objects in the tuple, namely 3.
        /// </summary>
        public override int Count
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Item1 and Item2 are compared first by the base call. Only when those match and Count is
        /// 3 does the cast to a triple run.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                Tuple<T1, T2, T3> tuple = (Tuple<T1, T2, T3>)obj;
                
				// A null Item3 equals only another null Item3; otherwise the comparison uses
				// Item3's own Equals.
				if (this.Item3 == null)
				{
					return tuple.Item3 == null;
				}
		
				return this.Item3.Equals(tuple.Item3);

            }
            return false;
        }

        protected override string ItemsToString()
        {
            // Extends the base output with the third item, so a triple of 1, null and "x" prints
            // "1, null, x".
            return base.ItemsToString() + ", " + (this.Item3 == null ? "null" : this.Item3.ToString());
        }
    }
}
