/*
 * Pairs an enumerable with a count supplied by the caller so it can be passed where an ICountable
 * is needed. Count returns the stored number without enumerating, so the caller must keep the two
 * in step.
 */
using System.Collections.Generic;
using System.Collections;

namespace RalraRa.OfficeWriter.Shared {
        internal class CountableWrapper<T> : ICountable<T> {
                private readonly IEnumerable<T> enumerable;
                private readonly int count;

                public CountableWrapper(IEnumerable<T> enumerable, int count) {
                        this.enumerable = enumerable;
                        this.count = count;
                }

                public IEnumerator<T> GetEnumerator() {
                        return enumerable.GetEnumerator();
                }

            #region Implementation of IEnumerable
            /// <summary>
            /// The non-generic enumerator forwards to the generic one.
            /// </summary>
            IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
			#endregion

				public int Count {
                        get { return count; }
                }
        }
}
