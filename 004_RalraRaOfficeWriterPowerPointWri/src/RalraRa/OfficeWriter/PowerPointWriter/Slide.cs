/*
 * A Slide keeps its parser, its part name and its parsed slide element. MergeMarkers reads each
 * paragraph in the shape tree, lets MarkerMerge rewrite the run texts and copies them back into
 * the runs. Only if some paragraph changed does it store the element to its part through the
 * parser.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.XmlModel;
using D = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using P = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter
{
    /// <summary>One slide, read from its slide part; a changed slide is written back there.</summary>
    internal sealed class Slide
    {
        private readonly PresentationParser parser;
        private readonly string partName;
        private readonly P.Slide2 element;

        internal Slide(PresentationParser parser, string partName, P.Slide2 element)
        {
            this.parser = parser;
            this.partName = partName;
            this.element = element;
        }

        /// <summary>
        /// Merges the data markers in the text of the slide's shapes, grouped shapes included (ShapeTree.Shapes walks the groups).
        /// </summary>
        internal void MergeMarkers(Func<string, string, string> lookup)
        {
            bool changed = false;
            // A slide with no common slide data or no shape tree yields no paragraphs, so nothing
            // is merged or stored.
            foreach (D.Paragraph paragraph in Paragraphs(element.commonSlideData == null ? null : element.commonSlideData.shapeTree))
            {
                List<D.TextRun> runs = new List<D.TextRun>();
                if (paragraph.regularRuns != null)
                    runs.AddRange(paragraph.regularRuns);
                // Merge treats a null text as empty, and it finds a marker split across runs: with
                // "Total: %%=Or" and "ders.Sum" and a lookup that returns "9", the runs become
                // "Total: 9" and "".
                string[] texts = runs.ConvertAll(run => run.text).ToArray();
                if (!MarkerMerge.Merge(texts, lookup))
                    continue;
                for (int i = 0; i < texts.Length; i++)
                    runs[i].text = texts[i];
                changed = true;
            }
            // The slide is stored at most once, after all paragraphs, and not at all when no
            // lookup returned a value.
            if (changed)
                parser.StoreSlide(partName, element);
        }

        private static IEnumerable<D.Paragraph> Paragraphs(P.ShapeTree tree)
        {
            if (tree == null)
                yield break;
            foreach (P.ShapeElement shape in tree.Shapes)
                if (shape.txBody != null && shape.txBody.Paragraphs != null)
                    foreach (D.Paragraph paragraph in shape.txBody.Paragraphs)
                        yield return paragraph;
        }
    }
}
