using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The data sources bound to a template, in the order they were set. Markers find them by name
    /// or by 1-based position (a marker written #1.Field takes the first source).
    /// </summary>
    internal sealed class DataSourceStorage
    {
        private readonly List<string> mNames = new List<string>();
        private readonly List<DataSource> mSources = new List<DataSource>();

        /// <summary>Binds a source under a name; binding a name again replaces its source in place.</summary>
        internal void add(string aName, DataSource aDataSource)
        {
            int index = indexOf(aName);
            if (index >= 0)
            {
                mSources[index] = aDataSource;
            }
            else
            {
                mNames.Add(aName);
                mSources.Add(aDataSource);
            }
        }

        /// <summary>The source at the 1-based position, or null if there is none.</summary>
        public DataSource getByIndex(int aIndex)
        {
            if (aIndex < 1 || aIndex > mSources.Count)
                return null;
            return mSources[aIndex - 1];
        }

        /// <summary>The source bound under the name (case ignored), or null if there is none.</summary>
        public DataSource getByName(string aName)
        {
            int index = indexOf(aName);
            return index < 0 ? null : mSources[index];
        }

        public string[] Names
        {
            get { return mNames.ToArray(); }
        }

        private int indexOf(string aName)
        {
            if (aName == null)
                return -1;
            for (int i = 0; i < mNames.Count; i++)
            {
                if (string.Equals(mNames[i], aName, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
