using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A Java-style iterator (HasNext, then Next) over an enumerator.
    /// </summary>
    internal sealed class JavaGenericIterator<T>
    {
        private readonly IEnumerator<T> mEnumerator;
        private bool mHasNext;

        public JavaGenericIterator(IEnumerator<T> enumerator)
        {
            mEnumerator = enumerator;
            mHasNext = mEnumerator.MoveNext();
        }

        public bool HasNext()
        {
            return mHasNext;
        }

        public T Next()
        {
            if (!mHasNext)
                throw new System.InvalidOperationException("No more elements");
            T current = mEnumerator.Current;
            mHasNext = mEnumerator.MoveNext();
            return current;
        }
    }
}
