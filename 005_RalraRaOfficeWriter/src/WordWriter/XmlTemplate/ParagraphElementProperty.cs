/*
 * Describes one paragraph of the template: its start-tag fragment, its path, whether content was
 * seen, whether it ends a section, and the consumable object that records whether the paragraph is
 * taken over. Consume hands a controller to that object. The two nested interfaces define the
 * consumable side, and a controller that can report block replacement and write an empty
 * paragraph.
 */
using System.Xml;

using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class ParagraphElementProperty : ElementProperties.ElementPropertyWithContentPath
    {
        bool endsSection;
        /// <summary>
        /// This field and the PathToContent property below hide the base-class ones, so code typed
        /// as the base class reads a different field.
        /// </summary>
        PathToElement pathToContent;

        public ParagraphElementProperty(XmlFragment startXml, PathToElement path, ParagraphFilter consumableParagraph)
            : base(startXml)
        {
            Path = path;
            ConsumableParagraph = consumableParagraph;
        }

        /// <summary>
        /// Filled from the constructor's ParagraphFilter, but typed as the interface and publicly
        /// settable.
        /// </summary>
        public IConsumableParagraph ConsumableParagraph
        {
            get;
            set;
        }

        public PathToElement Path
        {
            get;
            private set;
        }

        public bool EndsSection
        {
            get { return endsSection; }
            set { endsSection = value; }
        }

        public bool HasContent
        {
            get;
            private set;
        }

        public PathToElement PathToContent
        {
            get {
                if (pathToContent == null)
                {
                    return null;
                }

                // Clones on read so the caller's copy can advance independently; returns null when
                // never assigned.
                return pathToContent.Clone(); 
            }
            set { pathToContent = value; }
        }

        public bool Ended
        {
            get;
            set;
        }

        public void Consume(IParagraphConsumptionController controller)
        {
            ConsumableParagraph.Consume(controller);
        }

        /// <summary>
        /// Shallow copy: paths and ConsumableParagraph are shared, while later changes to Ended or
        /// HasContent on the original do not reach the copy.
        /// </summary>
        public ParagraphElementProperty Clone()
        {
            return (ParagraphElementProperty)MemberwiseClone();
        }

        public void ContentRead(XmlPreProcessingReader reader)
        {
            // Only flags that content was seen; the reader argument is not used.
            HasContent = true;
        }

        public interface IConsumableParagraph
        {
            void Consume(IParagraphConsumptionController controller);
            bool Consumed { get; }
            IParagraphConsumptionController Controller { get; }
        }

        public interface IParagraphConsumptionController
        {
            bool ReplacedWithBlockElement { get; }
            void ResetReplacedWithBlockElement();
            void WriteEmptyParagraph(XmlWriter writer);
        }
    }
}
