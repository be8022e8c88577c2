using System;
using System.Collections;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary> Word document is a hierarchy of variable length text chunks in Unicode. These
    /// text chunks are what we will loosely refer to as "bubbles". A bubble can be
    /// as small as a 3 character long empty paragraph or a large as a really big
    /// table. Scattered throughout this hierarchy of bubbles are all of the mark up,
    /// such as sections, paragraphs, and characters. In addition, we need to
    /// guarantee that if someone adds a new paragraph when they already hold one, if
    /// they then add text to the new paragraph that this text is associated with the
    /// new paragraph and not the old one.
    /// 
    /// There is a requirement that characters in a bubble must be logically
    /// together.  That is, for example, we cannot have one paragraph for all of
    /// "Hello" and another paragraph for " World". Consequently, the decision was
    /// made to reduce bubble size over absolute heirarchy. This means that Bubbles
    /// know about sections (for page break information), but sections do not know
    /// about bubbles. Bubbles know about the paragraphs which intersect them, but the
    /// paragraphs do not know about bubbles. Bubbles know about the characters that
    /// intersect them, and some of the characters know about the bubbles.
    /// 
    /// So what does this have to do with caching? Well, we have set up a situation
    /// where when we break up a bubble into discrete characters automatically "cache"
    /// the association between these characters and the bubble. For example, we have
    /// a hello world string as an n length bubble and it is associated with a bunch
    /// of characters. When we break the bubble up we are just calling changeZone on
    /// each of these characters. The decision making process for a character to be
    /// part of a bubble is simply: "am i completely within the bookmarks 0 and n".
    /// Since the bubble no longer exists (it had to change to air), all of the
    /// changeZone calls returned false. This would have cleared the cache
    /// automatically.
    /// </summary>
    internal sealed class WeakReferenceCache : IEnumerable
    {
        public sealed class WeakReferenceCacheEnumerator : IEnumerator
        {
            public WeakReferenceCache Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
                
            }
            internal WeakReferenceCacheEnumerator(WeakReferenceCache enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
                // Walks the live list. Dead entries are only recorded during the walk and are
                // removed later in cleanup, because removing them mid-walk would break the
                // underlying enumerator.
                realIterator = Enclosing_Instance._references.GetEnumerator();
                toRemove = new List<int>();
            }
            
            private readonly IEnumerator realIterator;
            
            private int index = - 1;
            /// <summary>
            /// Indices of the items that need to be removed upon the call of cleanup.
            /// </summary>
            private readonly List<int> toRemove;
            /// <summary>
            /// The current weakreference target.
            /// Written at MoveNext() so that the object cannot be GC'ed before it is read.
            /// </summary>
            public object Current
            {
                get
                {
                    return current;
                }
                
            }
            private readonly WeakReferenceCache enclosingInstance;
            private object current;

            public bool MoveNext()
            {
                // Advances over dead references and returns only live targets. Holding the target
                // in current keeps it alive for the caller.
                while (realIterator.MoveNext())
                {
                    index++;
                    System.WeakReference wr = (WeakReference)realIterator.Current;
                    try
                    {
                        this.current = wr.Target;
                        if (this.current != null)
                            return true;
                        else
                            toRemove.Add((int)index);
                    }
                    catch (System.InvalidOperationException)
                    {
                        // An unreadable reference is treated as dead.
                        toRemove.Add((int)index);
                    }
                }
                this.current = null;
                return false;
            }
            public void Reset()
            {
                throw new System.NotSupportedException("Reseting the iterator is not supported.");
            }
            
            /// <summary>
            /// Removes indices in reverse order so that earlier removals do not shift the later
            /// ones. Call this only after the enumeration has finished.
            /// </summary>
            public void cleanup()
            {
                for (int i = toRemove.Count - 1; i >= 0; i--)
                {
                    Enclosing_Instance._references.RemoveAt(toRemove[i]);
                }
            }
        }
        private int _currentHash;

        /// <summary>
        /// A WeakReference that also carries the number returned by add for it.
        /// </summary>
        private sealed class HashedWeakReference : System.WeakReference
        {
            internal readonly int Hash;

            internal HashedWeakReference(object target, int hash) : base(target)
            {
                Hash = hash;
            }
        }

        /// <summary>
        /// The underlying structure for storing the WeakReference-wrapped model objects. They are stored in the sorted order of locations on the document. The order will match the ElementModel's compareTo method.
        /// </summary>
        private readonly ArrayList _references = new ArrayList();

        public IEnumerator GetEnumerator()
        {
            return new WeakReferenceCacheEnumerator(this);
        }
        
        /// <summary>
        /// The returned number is a running counter, not a position in the list.
        /// </summary>
        public int add(System.Object ref_Renamed)
        {
            lock (this)
            {
                _currentHash++;
                // findIndex always returns Count, so entries are appended in the order they are
                // added.
                int index = findIndex((ElementModel)ref_Renamed);
                _references.Insert(index, new HashedWeakReference(ref_Renamed, _currentHash));
                return _currentHash;
            }
        }
        
        /// <summary>
        /// Returns the index at which the argument model object node should be located. This index comes from node's locatin and length attributes (with respect to the ObjectReferenceCache lists of references.
        /// </summary>
        /// <returns> </returns>
        private int findIndex(ElementModel node)
        {
            return _references.Count;
        }
        
        public void remove(int hash)
        {
            lock (this)
            {
                for (int i = 0; i < _references.Count; i++)
                {
                    HashedWeakReference hwr = _references[i] as HashedWeakReference;
                    if (hwr != null && hwr.Hash == hash)
                    {
                        _references.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        public WeakReferenceCacheEnumerator GetWeakReferenceCacheEnumerator()
        {
            return new WeakReferenceCacheEnumerator(this);
        }
    }
}
