/*
 * Provides the shared state and enumerator plumbing for building FKP pages one at a time. A
 * subclass's MoveNext fills currentFkp and moves currentIndex through propertyNodes. An entry that
 * does not fit is carried across calls in the unwritten fields. OffsetFinder lets a page point
 * several entries at one stored grpprl. GrpprlComparer makes grpprls with equal bytes match even
 * when they are different arrays. Reset rewinds the node index and drops any held-over entry.
 */
using System.Collections.Generic;
using System;

namespace RalraRa.OfficeWriter.WordWriter
{
    /**
     * <p>
     * Before you write a binary file, you have to divide the file into blocks of a known size.  You
     * then have to split the FKP generator (your TextRanges and Chpxs combined) into pieces of the right size.  This class
     * does that for you, assuming you have already calculated all the offsets.
     * </p>
     */
    abstract class WriteFkpEnumerator<T> : IEnumerator<byte[]> where T : PropertyNode
    {
        /// <summary>
        /// Compares grpprls by content, so arrays with equal bytes act as the same dictionary key.
        /// The hash folds each byte in as hash * 31 + byte, which wraps on overflow in the default
        /// unchecked context. Example: {1, 2} gives 1, then 31 + 2 = 33.
        /// </summary>
        protected class GrpprlComparer : IEqualityComparer<byte[]>
        {
            public bool Equals(byte[] x, byte[] y)
            {
                if (x.Length != y.Length)
                {
                    return false;
                }

                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i] != y[i])
                    {
                        return false;
                    }
                }

                return true;
            }

            public int GetHashCode(byte[] grpprl)
            {
                int hashCode = 0;
                foreach (byte grpprlByte in grpprl)
                {
                    hashCode = 31 * hashCode + grpprlByte;
                }
                return hashCode;
            }
        }

        /// <summary>
        /// Remembers where grpprls were placed on the current page. With minimizeFileSize, every
        /// grpprl is kept in a content-keyed dictionary. Otherwise only the most recent put is
        /// kept, so only an immediate repeat is found.
        /// </summary>
        protected class OffsetFinder
        {
            private readonly Dictionary<byte[], int> grpprlToOffset;

            private byte[] lastGrpprl = null;
            private int lastOffset = -1;

            public OffsetFinder(bool minimizeFileSize)
            {
                grpprlToOffset = minimizeFileSize
                                     ? new Dictionary<byte[], int>(new GrpprlComparer())
                                     : null;
            }

            /// <summary>
            /// Dictionary.Add throws when the key is already present, so a grpprl is put only after
            /// get has returned -1 for it, as the MoveNext methods do.
            /// </summary>
            public void put(byte[] grpprl, int offset)
            {
                if (grpprlToOffset != null)
                {
                    grpprlToOffset.Add(grpprl, offset);
                }
                else
                {
                    lastGrpprl = grpprl;
                    lastOffset = offset;
                }
            }

            /// <summary>
            /// A return of -1 means not found, since every real offset is a page position of zero
            /// or more.
            /// </summary>
            public int get(byte[] grpprl)
            {
                if (grpprlToOffset != null)
                {
                    int result;
                    bool hasValue = grpprlToOffset.TryGetValue(grpprl, out result);
                    return hasValue ? result : -1;
                }
                else if (lastGrpprl != null && new GrpprlComparer().Equals(lastGrpprl, grpprl))
                {
                    return lastOffset;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Each fc occupies a 4-byte little-endian integer in the page.
        /// </summary>
        protected const int fcSize = 4;
        protected readonly CpToFcConverter cpToFcConverter;
        protected int currentEndFc;
        protected byte[] currentFkp;
        /// <summary>
        /// Index of the next node to place. It advances when a node is written or when a held-over
        /// entry is emitted.
        /// </summary>
        protected int currentIndex;
        protected int currentStartFc;
        protected readonly bool minimizeFileSize;
        protected readonly List<T> propertyNodes;
        /// <summary>
        /// These fields hold the entry that did not fit, for use on the next page. A non-null
        /// unwrittenGrpprl marks that such an entry is pending.
        /// </summary>
        protected int unwrittenEndFc;
        protected int unwrittenFc;
        protected byte[] unwrittenGrpprl;


        protected WriteFkpEnumerator(CpToFcConverter cpToFcConverter, List<T> propertyNodes, bool minimizeFileSize)
        {
            this.cpToFcConverter = cpToFcConverter;
            this.propertyNodes = propertyNodes;
            currentIndex = 0;
            this.minimizeFileSize = minimizeFileSize;
        }

        public int CurrentStartFc
        {
            get { return currentStartFc; }
        }

        public int CurrentEndFc
        {
            get { return currentEndFc; }
        }

        /// <summary>
        /// Null before the first MoveNext, and afterwards the array built by the latest call.
        /// </summary>
        public byte[] Current
        {
            get { return currentFkp; }
        }

        object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// Rewinds to the first node and drops any held-over entry. Current and the fc properties
        /// keep their old values until the next MoveNext.
        /// </summary>
        public void Reset()
        {
            unwrittenGrpprl = null;
            currentIndex = 0;
        }

        public void Dispose()
        {
        }

        public abstract bool MoveNext();

        /// <summary>
        /// Copies the grpprl bytes starting at offset. Overrides may write a prefix first and then
        /// call this with the advanced offset.
        /// </summary>
        protected virtual void WriteGrpprl(byte[] grpprl, int offset)
        {
            Array.Copy(grpprl, 0, currentFkp, offset, grpprl.Length);
        }
    }
}
