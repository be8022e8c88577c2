using RalraRa.OfficeWriter.Shared;

// Moved here from Shared/OfficeWriterSharedVisitors.cs: the template engine needs these contracts,
// and that file can only build with the object model's types.
namespace RalraRa.OfficeWriter.WordWriter
{
    interface IToDebugString
    {
        string ToDebugString();
    }

    /// <summary>
    /// Common contract for binary and XML Word templates: Open, then Process with data, then Save.
    /// </summary>
    interface IWordTemplate
    {
        WordWriterPropertyBag PropertyBag { get; }
        string SaveExtension { get; }
        string ContentType { get; set; }
        string[] Bookmarks { get; }
        /// <summary>
        /// False for formats where one bookmark may not sit inside another, so callers must not
        /// rely on nesting there.
        /// </summary>
        bool SupportsNestedBookmarks { get; }
        /// <summary>
        /// When useGlobalBookmark is true, the whole document is treated as one bookmark.
        /// </summary>
        void Process(bool useGlobalBookmark, WordTemplateData wordTemplateData);
        void Save(System.IO.Stream stream);
        string[] GetFieldMarkers();
        /// <summary>
        /// Lists the merge fields inside a single bookmark only, instead of the whole document.
        /// </summary>
        string[] GetFieldMarkers(string bookmark);
        /// <summary>
        /// When closeOnFinish is true, the template closes the stream after reading it.
        /// </summary>
        void Open(System.IO.Stream stream, bool closeOnFinish);
    }

    /// <summary>
    /// Told when a marker's string changes, including whether the string switched between Unicode
    /// and 8-bit storage, which changes its byte length.
    /// </summary>
    interface StringTableEventListener
    {
        void stringTableUpdate(MarkerBase aMarker, bool aUnicode, bool aWasUnicode);
    }

    /// <summary>
    /// A binary record that is sized, then told its absolute offset before it is written, so any
    /// offsets it holds can be patched in onFix.
    /// </summary>
    interface WordRecordInterface
    {
        int getRecSize();
        void onBeforeWrite(long aRecordAbsoluteOffset);
        void onFix(long aRecordAbsoluteOffset);
        /// <summary>
        /// Writes up to aSize bytes into aBuffer starting at off, and may read source data from
        /// aInput.
        /// </summary>
        int write(sbyte[] aBuffer, int off, int aSize, System.IO.Stream aInput);
    }
}
