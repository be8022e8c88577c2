using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Lets a node of the compound file tree be shown in a viewer, either as a flat array or
    /// through an iterator, depending on preferArray.
    /// </summary>
    interface POIFSViewable
    {
        object[] ViewableArray { get; }
        IEnumerator<object> ViewableIterator { get; }
        string ShortDescription { get; }
        /// <summary>
        /// True when a viewer should list ViewableArray instead of walking ViewableIterator.
        /// </summary>
        bool preferArray();
    }

    /// <summary>
    /// Receives a callback when the compound file writer is ready for a document's bytes, so a
    /// document can be written lazily.
    /// </summary>
    interface POIFSWriterListener
    {
        void processPOIFSWriterEvent(POIFSWriterEvent event_Renamed);
    }

    /// <summary>
    /// A directory-like property in the compound file tree that owns child properties and also sits
    /// among its siblings as a Child.
    /// </summary>
    interface Parent : Child
    {
        IEnumerator<Property> Children { get; }
        void addChild(Property property);
        /// <summary>
        /// The previous and next links place this entry among its siblings, so they must be set
        /// consistently with the sibling entries.
        /// </summary>
        void setPreviousChild(Child child);
        void setNextChild(Child child);
    }

    /// <summary>
    /// Property type codes and the byte offset of the type field inside a compound file property
    /// entry.
    /// </summary>
    internal struct PropertyConstants_Fields
    {
        /// <summary>
        /// Byte offset of the type byte inside a property entry; reading or writing the type at any
        /// other offset would misidentify the entry.
        /// </summary>
        public const int PROPERTY_TYPE_OFFSET = 66;
        /// <summary>
        /// The type codes are sbyte because they are compared against signed bytes read from the
        /// property buffer.
        /// </summary>
        public const sbyte DIRECTORY_TYPE = 1;
        public const sbyte DOCUMENT_TYPE = 2;
        public const sbyte ROOT_TYPE = 5;
    }

    /// <summary>
    /// Java-style iterator: callers must check hasNext before calling next.
    /// </summary>
    interface TranslatingIterator
    {
        bool hasNext();
        Node next();
    }

    /// <summary>
    /// Notified as records are written; StreamSize reports the size of the stream being produced.
    /// </summary>
    interface WriteEventListener
    {
        int StreamSize { get; }
        /// <summary>
        /// Returns an int for each event; the meaning of that value is set by the implementer and
        /// by the caller that uses it.
        /// </summary>
        int writeEvent(object event_Renamed);
    }
}
