namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The base type of all pair Tuples.
    /// </summary>
    internal class Tuple<T1, T2> : Tuple<T1>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tuple&lt;T1,T2>"/> class. 
        /// </summary>
        /// <param name="item1">The value of the first object in the tuple.</param>
        /// <param name="item2">The value of the second object in the tuple.</param>
        public Tuple(T1 item1, T2 item2)
            : base(item1)
        {
            this.Item2 = item2;
        }

        /// <summary>
        /// Gets the value of the <see cref="Tuple&lt;T1, T2>"/>'s second item. 
        /// </summary>
        public T2 Item2 { get; set; }

        /// <summary>
        /// Gets a value that represents the number of objects in the tuple, namely 2.
        /// </summary>
        public override int Count
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// The base check has already matched the runtime Count. Equal counts here mean obj is at
        /// least a pair, so the cast holds.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                Tuple<T1, T2> tuple = (Tuple<T1, T2>)obj;
                
				// A null Item2 equals only another null Item2.
				if (this.Item2 == null)
				{
					return tuple.Item2 == null;
				}
				return this.Item2.Equals(tuple.Item2);
            }
            return false;
        }

        protected override string ItemsToString()
        {
            // Appends this item after the items printed by the base, giving "a, b".
            return base.ItemsToString() + ", " + (this.Item2 == null ? "null" : this.Item2.ToString());
        }
    }
}
