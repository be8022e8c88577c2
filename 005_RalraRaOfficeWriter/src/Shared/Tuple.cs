namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// The base type of all singleton Tuples.
    /// </summary>
    internal class Tuple<T1>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tuple&lt;T1>"/> class. 
        /// </summary>
        /// <param name="item">The value of the first object in the tuple.</param>
        public Tuple(T1 item)
        {
            // Item1 can be reassigned through its public setter, so the tuple is mutable.
            this.Item1 = item;
        }

        /// <summary>
        /// Gets the value of the <see cref="Tuple&lt;T1>"/>'s first item. 
        /// </summary>
        public T1 Item1 { get; set; }

        /// <summary>
        /// Gets a value that represents the number of object in the tuple.
        /// </summary>
        public virtual int Count
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Because of the Count check, a 1-tuple never equals a longer tuple with the same Item1,
        /// even though the longer type passes the is-check.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Tuple<T1>)
            {
                Tuple<T1> tuple = (Tuple<T1>)obj;

                if (this.Count == tuple.Count)
                {
                    // Two null Item1 values compare equal; a non-null value uses its own Equals.
                    if (this.Item1 == null)
                    {
                        return tuple.Item1 == null;
                    }
                    return this.Item1.Equals(tuple.Item1);
                }
            }

            return false;
        }

        /// <summary>
        /// Sealed so every arity shares the format "Tuple&lt;n&gt;(a, b)" and only ItemsToString
        /// varies.
        /// </summary>
        public sealed override string ToString()
        {
            return "Tuple<" + this.Count + ">(" + this.ItemsToString() + ")";
        }

        /// <summary>
        /// A null item prints as "null".
        /// </summary>
        protected virtual string ItemsToString()
        {
            if (this.Item1 == null)
            {
                return "null";
            }
            return this.Item1.ToString();
        }
    }
}
