/*
 * Models a storage of a compound file as a list of child entries mirrored by the child list of its
 * DirectoryProperty. Every add and delete updates both lists, and names are found by a linear,
 * case-insensitive scan. Documents made from a stream are copied into memory at once, while those
 * made with a POIFSWriterListener only record a size. Deleting and renaming go through the parent
 * node, so a node without a parent can be neither deleted nor renamed.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A storage of a compound file: it holds documents and further storages by name (names are
    /// compared without case, as in the file format).
    /// </summary>
    internal class DirectoryNode : DirectoryEntry
    {
        private readonly DirectoryProperty mProperty;
        private readonly DirectoryNode mParent;
        /// <summary>
        /// Kept in step with mProperty's children: addRead adds to both lists and deleteEntry
        /// removes from both, so the two orders match.
        /// </summary>
        private readonly List<Entry> mEntries = new List<Entry>();

        internal DirectoryNode(DirectoryProperty property, DirectoryNode parent)
        {
            mProperty = property;
            mParent = parent;
        }

        internal DirectoryProperty DirProperty
        {
            get { return mProperty; }
        }

        internal List<Entry> EntryList
        {
            get { return mEntries; }
        }

        public string Name
        {
            get { return mProperty.Name; }
        }

        public bool DirectoryEntry
        {
            get { return true; }
        }

        public bool DocumentEntry
        {
            get { return false; }
        }

        public DirectoryEntry Parent
        {
            get { return mParent; }
        }

        public IEnumerator<Entry> Entries
        {
            // Enumerates a copy, so callers may add or delete entries while iterating without the
            // enumerator failing.
            get { return new List<Entry>(mEntries).GetEnumerator(); }
        }

        public bool Empty
        {
            get { return mEntries.Count == 0; }
        }

        public int EntryCount
        {
            get { return mEntries.Count; }
        }

        public ClassID StorageClsid
        {
            get { return mProperty.StorageClsid; }
            // A null value is replaced by a new ClassID, so this setter never stores null in the
            // property.
            set { mProperty.StorageClsid = value ?? new ClassID(); }
        }

        /// <summary>The entry of that name; FileNotFoundException if there is none.</summary>
        public Entry getEntry(string name)
        {
            // The lookup ignores case, so asking for "Book" finds an entry named "BOOK".
            Entry entry = find(name);
            if (entry == null)
                throw new FileNotFoundException("no such entry: \"" + name + "\"", name);
            return entry;
        }

        public bool HasEntry(string name)
        {
            return find(name) != null;
        }

        public DocumentEntry createDocument(string name, Stream stream)
        {
            // The whole source stream is read into memory here, and the document's size is taken
            // from the copied length.
            MemoryStream copy = new MemoryStream();
            SupportClass.CopyStream(stream, copy);
            DocumentNode node = new DocumentNode(new DocumentProperty(name, (int)copy.Length), this, copy.ToArray());
            add(node, node.DocProperty);
            return node;
        }

        public DocumentEntry createDocument(string name, int size, POIFSWriterListener writer)
        {
            // No bytes are stored; the size given here is the limit on what the listener may write
            // later.
            DocumentNode node = new DocumentNode(new DocumentProperty(name, size), this, writer);
            add(node, node.DocProperty);
            return node;
        }

        public DirectoryEntry createDirectory(string name)
        {
            DirectoryNode node = new DirectoryNode(new DirectoryProperty(name), this);
            add(node, node.DirProperty);
            return node;
        }

        public bool delete()
        {
            // Only an empty storage that has a parent can be deleted; otherwise false is returned
            // and nothing changes.
            return Empty && mParent != null && mParent.deleteEntry(this);
        }

        public bool renameTo(string newName)
        {
            // Returns false for a node without a parent, for an unknown old name, or for a new
            // name already used by another sibling.
            return mParent != null && mParent.changeName(Name, newName);
        }

        /// <summary>Adds an entry read from a file (no name check).</summary>
        internal void addRead(Entry entry, Property property)
        {
            // Unlike add, this makes no duplicate check, so a file read with two same-named
            // entries keeps both.
            mEntries.Add(entry);
            mProperty.addChild(property);
        }

        internal bool deleteEntry(Entry entry)
        {
            // If the entry is not a child, false is returned and the property list is left
            // untouched.
            if (!mEntries.Remove(entry))
                return false;
            mProperty.removeChild(propertyOf(entry));
            return true;
        }

        internal bool changeName(string oldName, string newName)
        {
            Entry entry = find(oldName);
            // A new name that differs from the old one only in case is allowed, because
            // find(newName) returns the entry itself; for example, "data" can be renamed to
            // "DATA".
            if (entry == null || (find(newName) != null && !string.Equals(oldName, newName, StringComparison.OrdinalIgnoreCase)))
                return false;
            // Only the property's name changes; the entry keeps its position in both lists.
            propertyOf(entry).Name = newName;
            return true;
        }

        private void add(Entry entry, Property property)
        {
            // The duplicate check ignores case, so adding "Data" beside an existing "DATA" throws
            // IOException.
            if (HasEntry(property.Name))
                throw new IOException("Duplicate name \"" + property.Name + "\"");
            addRead(entry, property);
        }

        private static Property propertyOf(Entry entry)
        {
            // Any entry that is not a DocumentNode is cast to DirectoryNode; any other Entry type
            // would throw InvalidCastException here.
            return entry is DocumentNode ? (Property)((DocumentNode)entry).DocProperty : ((DirectoryNode)entry).DirProperty;
        }

        private Entry find(string name)
        {
            foreach (Entry entry in mEntries)
            {
                // The first match wins, so with same-named entries read through addRead, the
                // earlier one is returned.
                if (string.Equals(entry.Name, name, StringComparison.OrdinalIgnoreCase))
                    return entry;
            }
            return null;
        }
    }
}
