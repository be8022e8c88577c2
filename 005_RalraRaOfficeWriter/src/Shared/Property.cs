/*
 * Holds one directory entry in memory and converts it to and from its 128-byte form. The reading
 * constructor decodes an entry from directory bytes, and writeData encodes it at the same offsets.
 * setPreviousChild and setNextChild keep the object links and the stored indices in step.
 * CompareNames gives the sibling order that POIFSFileSystem sorts by when it builds each storage's
 * tree.
 */
using System;
using System.Text;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// One 128-byte directory entry of a compound file: name, type, red-black colour, sibling and
    /// child links, class id, first sector and size.
    /// </summary>
    internal abstract class Property : Child
    {
        public const int NO_INDEX = -1;
        /// <summary>
        /// The field at 0x40 holds the name's length in bytes, including the two-byte terminator.
        /// </summary>
        private const int NAME_SIZE_OFFSET = 0x40;
        /// <summary>
        /// 31 UTF-16 characters plus the terminator fill the 64 bytes in front of offset 0x40.
        /// </summary>
        private const int MAX_NAME_LENGTH = 31;

        private string mName;
        private Child mPreviousChild;
        private Child mNextChild;
        private int mSize;

        protected Property(string name)
        {
            // Assigning through the setter truncates long names here as well.
            Name = name;
            Index = NO_INDEX;
            PreviousIndex = NO_INDEX;
            NextIndex = NO_INDEX;
            ChildIndex = NO_INDEX;
            StartBlock = POIFSConstants.END_OF_CHAIN;
            // A new entry starts black and unlinked, with no data sector.
            NodeColor = 1;
            StorageClsid = new ClassID();
        }

        /// <summary>Reads the entry at offset in the directory bytes.</summary>
        protected Property(int index, sbyte[] array, int offset)
        {
            // The stored length counts the terminator, so 12 bytes gives 5 characters. The count
            // is clamped to 0..31, so a length of 0 or 2 gives an empty name.
            int nameBytes = LittleEndian.getShort(array, offset + NAME_SIZE_OFFSET) & 0xFFFF;
            int nameChars = Math.Max(0, Math.Min(nameBytes / 2 - 1, MAX_NAME_LENGTH));
            byte[] name = new byte[nameChars * 2];
            Buffer.BlockCopy(array, offset, name, 0, name.Length);
            mName = Encoding.Unicode.GetString(name);
            PropertyType = array[offset + PropertyConstants_Fields.PROPERTY_TYPE_OFFSET];
            NodeColor = array[offset + 0x43];
            PreviousIndex = LittleEndian.getInt(array, offset + 0x44);
            NextIndex = LittleEndian.getInt(array, offset + 0x48);
            ChildIndex = LittleEndian.getInt(array, offset + 0x4C);
            StorageClsid = new ClassID(array, offset + 0x50);
            StartBlock = LittleEndian.getInt(array, offset + 0x74);
            mSize = LittleEndian.getInt(array, offset + 0x78);
            Index = index;
        }

        public string Name
        {
            get { return mName; }
            set
            {
                // A null name is accepted here, and writeData writes it as an empty name.
                if (value != null && value.Length > MAX_NAME_LENGTH)
                    value = value.Substring(0, MAX_NAME_LENGTH);
                mName = value;
            }
        }

        public sbyte PropertyType { get; set; }

        /// <summary>0 red, 1 black.</summary>
        public sbyte NodeColor { get; set; }

        public int StartBlock { get; set; }

        public int Index { get; set; }

        public int PreviousIndex { get; set; }

        public int NextIndex { get; set; }

        public int ChildIndex { get; set; }

        public ClassID StorageClsid { get; set; }

        public int Size
        {
            get { return mSize; }
        }

        public virtual void setSize(int size)
        {
            mSize = size;
        }

        public Child getNextChild() { return mNextChild; }

        public Child getPreviousChild() { return mPreviousChild; }

        public void setNextChild(Child child)
        {
            mNextChild = child;
            // Index is copied at call time, so a later change to the child's Index is not
            // reflected in NextIndex.
            NextIndex = child == null ? NO_INDEX : ((Property)child).Index;
        }

        public void setPreviousChild(Child child)
        {
            mPreviousChild = child;
            PreviousIndex = child == null ? NO_INDEX : ((Property)child).Index;
        }

        /// <summary>Writes the 128-byte entry at offset.</summary>
        public void writeData(sbyte[] array, int offset)
        {
            // Clearing first leaves the terminator and the unused name bytes as zeros.
            Array.Clear(array, offset, POIFSConstants.PROPERTY_SIZE);
            byte[] name = Encoding.Unicode.GetBytes(mName ?? "");
            Buffer.BlockCopy(name, 0, array, offset, name.Length);
            // The +2 counts the terminator: the name Book takes 8 bytes and stores 10.
            LittleEndian.putShort(array, offset + NAME_SIZE_OFFSET, (short)(name.Length + 2));
            array[offset + PropertyConstants_Fields.PROPERTY_TYPE_OFFSET] = PropertyType;
            array[offset + 0x43] = NodeColor;
            LittleEndian.putInt(array, offset + 0x44, PreviousIndex);
            LittleEndian.putInt(array, offset + 0x48, NextIndex);
            LittleEndian.putInt(array, offset + 0x4C, ChildIndex);
            (StorageClsid ?? new ClassID()).write(array, offset + 0x50);
            LittleEndian.putInt(array, offset + 0x74, StartBlock);
            LittleEndian.putInt(array, offset + 0x78, mSize);
        }

        /// <summary>
        /// The order of siblings in the directory tree: shorter names first, then by upper-case
        /// characters.
        /// </summary>
        public static int CompareNames(string a, string b)
        {
            // Lengths are compared first, so ZZ sorts before AAA. Names of equal length are
            // compared upper-cased and ordinally, so abc and ABC compare as equal.
            if (a.Length != b.Length)
                return a.Length - b.Length;
            return string.CompareOrdinal(a.ToUpperInvariant(), b.ToUpperInvariant());
        }
    }
}
