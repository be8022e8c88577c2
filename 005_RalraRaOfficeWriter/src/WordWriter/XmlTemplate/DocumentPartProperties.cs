/*
 * Bundles what one document part is processed with: the writer property bag, the drawing-id
 * counter, a group-alias dictionary, and a CommentReferences object built from the first two. All
 * four are fixed at construction and exposed only through getters.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class DocumentPartProperties
    {
        private readonly CommentReferences commentReferences;
        private readonly MaxDrawingId maxDrawingId;
        private readonly WordWriterPropertyBag propertyBag;
        /// <summary>
        /// Kept by reference, so the caller's dictionary is the same object that GroupAliases
        /// returns.
        /// </summary>
        private Dictionary<string, string> groupAliases;

        public DocumentPartProperties(WordWriterPropertyBag propertyBag, MaxDrawingId maxDrawingId, Dictionary<string, string> groupAliases)
        {
            this.propertyBag = propertyBag;
            this.maxDrawingId = maxDrawingId;
            // Built from the same property bag and MaxDrawingId instances that this object stores,
            // so comment handling and the other users of this object share them.
            commentReferences = new CommentReferences(propertyBag, maxDrawingId);
            this.groupAliases = groupAliases;
        }

        public WordWriterPropertyBag PropertyBag
        {
            get { return propertyBag; }
        }

        public MaxDrawingId MaxDrawingId
        {
            get { return maxDrawingId; }
        }

        public CommentReferences CommentReferences
        {
            get { return commentReferences; }
        }

        public Dictionary<string, string> GroupAliases
        {
            get { return groupAliases; }
        }
    }
}
