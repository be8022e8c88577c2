using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Enumerates with one element of look-behind and one of look-ahead. The first item is fetched
    /// in the constructor, so the source must be ready to enumerate when it is passed in.
    /// </summary>
    internal class NearEnumerator<T> : IEnumerator<T>
    {
        private T previous;
        private T current;
        private T next;

        private readonly IEnumerator<T> iterator;
        private bool canMove;

        public NearEnumerator(IEnumerator<T> iterator)
        {
            this.iterator = iterator;
            FillFirstThree();
        }

        private void FillFirstThree()
        {
            canMove = true;
            // Before the first MoveNext, Current and Previous are default(T) and Next holds the
            // first element.
            current = next = previous = default(T);

            if (iterator.MoveNext())
            {
                next = iterator.Current;
            }
            else
            {
                canMove = false;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose the actual enumerator.
        /// </summary>
        public void Dispose()
        {
            iterator.Dispose();
        }

        #endregion

        #region NearEnumerator<T> Members

        /// <summary>
        /// True while a buffered element can still become Current. This differs from whether Next
        /// has a value, because the element itself may be default(T).
        /// </summary>
        public bool HasNext
        {
            get { return canMove; }
        }

        #endregion

        #region IEnumerator<T> Members

        public bool MoveNext()
        {
            // The canMove bit is set to false when we fetched the last element in the
            // previous iteration. This indicates to us, now that we want to fetch the
			// next, that we have passed the end. Therefore, our current should become
            // null, since there is no longer a current object; our iterator has passed
            // by the end, and our next and previous move accordingly.
            if (canMove)
            {
                // Shifts the window by one: the old current becomes previous and the look-ahead
                // becomes current.
                previous = current;
                current = next;

                if (iterator.MoveNext())
                    next = iterator.Current;
                else
                {
                    canMove = false;
                    next = default(T);
                }

                // Returns true even when the source just ran out, because the buffered look-ahead
                // element is now Current.
                return true;
            }
            // This else increments the enumerator, before, during, or after the end of the
            // total enumeration. Setting the canMove bit to false, means it's not moved.
            else
            {
                // Previous and Current are kept after the end, so they still show the last element
                // reached.
                next = default(T);
                return false;
            }
        }

        /// <summary>
        /// The wrapped enumerator must support Reset; many generated iterators throw here.
        /// </summary>
        public void Reset()
        {
            iterator.Reset();
            FillFirstThree();
        }

        #endregion

        #region IEnumerator<T> Members

        public T Current
        {
            get { return current; }
        }

        #endregion

        #region IEnumerator Members

        System.Object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }

        #endregion

        #region NearEnumerator<T> Members

        public T Previous
        {
            get { return previous; }
        }

        public T Next
        {
            get { return next; }
        }

        #endregion
    }
}
