/*
 * Marks a single point inside a parent element as a zero-width element whose start and end are the
 * same offset. Each insert method forwards to the matching "after" operation inherited from
 * ElementModel. New lists, paragraphs, merge fields, hyperlinks, sections, tables, text and images
 * are therefore placed at this point, and the created model is returned.
 */
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter {
    internal sealed class PositionModel : ElementModel {

        /// <summary>
        /// Passing start twice makes the range empty; for example, start 10 gives both start and
        /// end 10.
        /// </summary>
        public PositionModel(int start, ElementModel parent) : base(start, start, parent) {
        }

        public Position PositionInterface {
            get {
                // A new Position wrapper is built on each read, around this same model.
                return new Position(this);
            }
        }

        public int getPosition() {
            return _start;
        }

        public ListModel insertList(bool numbered) {
            return base.insertListAfter(numbered);
        }

        public ParagraphModel insertParagraph(NamedStyleModel style) { 
            return insertParagraphAfter(style);
        }

        public MergeFieldModel insertMergeField( string fieldName, string display ) {
        	return insertMergeFieldAfter ( fieldName, display);
        }
        
        public HyperlinkModel insertHyperlink( string url, string display ) {
        	return insertHyperlinkAfter ( url, display);
        }
        
        public SectionModel insertSection() {
            return createSectionAfter();
        }

        public TableModel insertTable(int rows, int columns) {
            return insertTableAfter(rows, columns);
        }

        public CharacterRunModel insertText(string text, bool newRun) {
            return insertTextAfter(text, newRun);
        }
    
        public InlineImageModel insertImage(string fileName) {
            return insertImageAfter(fileName);
        }
        
        public InlineImageModel insertImage(Stream stream) {
            return insertImageAfter(stream);
        }
            
    }
}
