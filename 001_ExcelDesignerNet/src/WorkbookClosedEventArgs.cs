/*
 * Event data with one Name, set only by this assembly's internal constructor.
 */
using System;

namespace ExcelDesigner.Net
{

    public sealed class WorkbookClosedEventArgs : EventArgs
    {
        internal WorkbookClosedEventArgs(string name)
        {
            Name = name;
        }

        public string Name { get; private set;}

    }
}
