/*
 * Holds a storage's child properties in a list, as a directory-type property; DirectoryNode keeps
 * this list in step with its own entry list.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A storage entry of the directory: it owns the entries below it.
    /// </summary>
    internal class DirectoryProperty : Property, Parent
    {
        private readonly List<Property> mChildren = new List<Property>();

        internal DirectoryProperty(string name) : base(name)
        {
            PropertyType = PropertyConstants_Fields.DIRECTORY_TYPE;
            StartBlock = 0;
        }

        internal DirectoryProperty(int index, sbyte[] array, int offset) : base(index, array, offset)
        {
        }

        public IEnumerator<Property> Children
        {
            // Enumerates the live list, so adding or removing children during iteration makes the
            // List enumerator throw.
            get { return mChildren.GetEnumerator(); }
        }

        internal List<Property> ChildList
        {
            get { return mChildren; }
        }

        public void addChild(Property property)
        {
            mChildren.Add(property);
        }

        internal void removeChild(Property property)
        {
            // Removes the first equal item only, and does nothing if the property is absent.
            mChildren.Remove(property);
        }
    }
}
