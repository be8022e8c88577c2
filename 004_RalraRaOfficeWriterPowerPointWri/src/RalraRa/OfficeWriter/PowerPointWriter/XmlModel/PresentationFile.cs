/*
 * Wraps a presentation read from a stream. The constructor hands the stream to a
 * PresentationParser, and the presentation, slide collection and asset collection are each built
 * from that parser on first access and then cached. Every save path, including HTTP output, goes
 * through SaveDocument to the parser's SaveDar. A revision counter hands out increasing ids and
 * can be raised to ids that already exist.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.Model;
using RalraRa.OfficeWriter.PowerPointWriter.Shared;

namespace RalraRa.OfficeWriter.PowerPointWriter.XmlModel
{
    internal sealed class PresentationFile : IPresentationDocument, IEnumerable<Slide>, IPresentationSource
    {
        private PresentationParser docProxy;
        private Presentation presentation;
        private PresentationSlides slides;
        private IAssetCollection parts;
        private uint revision;

        internal PresentationFile(System.IO.Stream stream)
        {
            // Any exception from parsing, of any type, is replaced by InvalidDataException, so the
            // original exception and its message are not passed on.
            try
            {
                docProxy = new PresentationParser(stream, this);

            }
            catch
            {
                throw new System.IO.InvalidDataException("The input does not appear to be a valid PowerPoint OOXML presentation file");
            }
        }

        public PresentationParser Parser
        {
            get
            {
                return docProxy;
            }
        }

        public IEnumerator<Slide> GetEnumerator()
        {
            return this.Presentation.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public Presentation Presentation
        {
            get
            {
                // Created on first access and reused afterwards; enumerating this file enumerates
                // this object.
                return presentation ?? (presentation = new Presentation(this));
            }
        }

        public IPresentationSlides Slides
        {
            get
            {
                if (docProxy == null)
                    throw new System.SystemException("Presentation not loaded");

                return slides ?? (slides = new PresentationSlides(this));
            }
        }

        public IAssetCollection Assets
        {
            get
            {
                // The asset collection is built over the same parser instance that the slides and
                // presentation use.
                return parts ?? (parts = new PptXmlParts(docProxy));
            }
        }

        public void SaveDocument(System.IO.Stream aStream)
        {
            this.docProxy.SaveDar(aStream);
        }

        void IPresentationDocument.Save(System.IO.Stream aStream)
        {
            this.SaveDocument(aStream);
        }

        public void Save(System.IO.Stream aStream)
        {
            this.SaveDocument(aStream);
        }

        public void SendToResponse(System.Web.HttpResponse aHttpResponse, string aFileName, bool aDisplayPrompt)
        {
            // When the caller gives no extension, the one from the parser's options is used.
            this.SendToResponse(aHttpResponse, aFileName, aDisplayPrompt, docProxy.GetOptions().Extension);
        }
        public void SendToResponse(System.Web.HttpResponse aHttpResponse, string aFileName, bool aDisplayPrompt, string aFileExtension)
        {
            PresentationMetadata_SaveHelper.SaveToHttpResponse(this, aHttpResponse, aDisplayPrompt, aFileName, aFileExtension);
        }

        /// <summary>
        /// Pre-increment, so with revision at 0 the first call returns 1.
        /// </summary>
        internal uint NextRevision()
        {
            return ++revision;
        }

        /// <summary>
        /// Only ever raises the counter. For example, with revision at 3, EnsureRevision(7) makes
        /// the next NextRevision return 8, while EnsureRevision(2) changes nothing.
        /// </summary>
        internal void EnsureRevision(uint id)
        {
            if(id > revision)
                revision = id;
        }
    }
}
