/*
 * Describes one named document style by wrapping a StyleDescription together with an index
 * supplied by the caller. The built-in name and style type are mapped from the description's raw
 * values through findByValue lookups. The formatting getters hand out cloned character, paragraph
 * and table property objects, cast to their model types. Any exception during a clone or cast
 * yields null instead of propagating, so callers must check for null.
 */
using System;
using StringBuilder = System.Text.StringBuilder;

namespace RalraRa.OfficeWriter.WordWriter {

    internal sealed class NamedStyleModel : IToDebugString {

        private readonly StyleDescription _style;
        
        /// <summary>
        /// The index is given at construction and is only stored and reported, never derived here.
        /// </summary>
        private readonly int _trueIndex;

        public NamedStyleModel(StyleDescription style, int trueIndex) {
            _style     = style;
            _trueIndex = trueIndex;
        }

        public NamedStyle Interface {
            get {
                // Each read builds a new NamedStyle around this model, so two reads give distinct
                // wrapper objects over the same state.
                return new NamedStyle(this);
            }
        }

        public NamedStyle.BuiltIn BuiltInStyleName {
            get {
                return NamedStyle.BuiltIn.findByValue(_style.StyleIdentifier);
            }
        }
        
        public String Name {
            get {
                return _style.Name;
            }
        }
        
        public NamedStyle.Type StyleType {
            get {
                return NamedStyle.Type.findByValue(_style.StyleType);
            }
        }
        
        public int TrueIndex
        {
            get {
                return _trueIndex;
            }
        }

        public FontModelImpl Font {
            get {
                try {
                    // The clone is returned, not the style's own character properties. A null from
                    // getCHP, or a clone of another type, lands in the catch and gives null.
                    return (FontModelImpl) _style.getCHP().Clone();
                }
                catch (Exception) {
                    return null;
                }
            }
        }
        
        public ParagraphFormattingModelImpl ParagraphFormatting {
            get {
                try {
                    return (ParagraphFormattingModelImpl) _style.getPAP().Clone();
                }
                catch (Exception) {
                    return null;
                }
            }
        }
        
        public TableFormattingModelImpl TableFormatting {
            get {
                try {
                    return (TableFormattingModelImpl) _style.getTAP().Clone();
                }
                catch (Exception) {
                    return null;
                }
            }
        }
        
        public String ToDebugString() {
            // The output lists only the type name and trueIndex, for example the full type name
            // followed by a line reading trueIndex: 3.
            StringBuilder buffer = new StringBuilder(GetType().FullName + ":\n");
            
            buffer.Append("\ttrueIndex: " + _trueIndex + "\n");
            
            return buffer.ToString();
        }
    }
}
