/*
 * Carries the name of a closed document; handlers match it against their documents' Name.
 */
using System;

namespace WordDesigner.Net
{

    public sealed class DocumentClosedEventArgs : EventArgs
    {
        internal DocumentClosedEventArgs(string documentName)
        {
            Name = documentName;
        }

        public string Name { get; private set;}

    }
}
