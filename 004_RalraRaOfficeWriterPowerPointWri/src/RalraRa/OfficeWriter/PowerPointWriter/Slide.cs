using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.XmlModel;
using D = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using P = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main;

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
        /// Merges the data markers in the text of the slide's shapes, grouped shapes included.
        /// </summary>
        internal void MergeMarkers(Func<string, string, string> lookup)
        {
            bool changed = false;
            foreach (D.Paragraph paragraph in Paragraphs(element.CommonSlideData == null ? null : element.CommonSlideData.ShapeTree))
            {
                List<D.TextRun> runs = new List<D.TextRun>();
                if (paragraph.TextRuns != null)
                    runs.AddRange(paragraph.TextRuns);
                string[] texts = runs.ConvertAll(run => run.Text).ToArray();
                if (!MarkerMerge.Merge(texts, lookup))
                    continue;
                for (int i = 0; i < texts.Length; i++)
                    runs[i].Text = texts[i];
                changed = true;
            }
            if (changed)
                parser.StoreSlide(partName, element);
        }

        private static IEnumerable<D.Paragraph> Paragraphs(P.GroupShape group)
        {
            if (group == null)
                yield break;
            if (group.Shapes != null)
                foreach (P.PresentationShape shape in group.Shapes)
                    if (shape.TextBody != null && shape.TextBody.Paragraphs != null)
                        foreach (D.Paragraph paragraph in shape.TextBody.Paragraphs)
                            yield return paragraph;
            if (group.GroupShapes != null)
                foreach (P.GroupShape inner in group.GroupShapes)
                    foreach (D.Paragraph paragraph in Paragraphs(inner))
                        yield return paragraph;
        }
    }
}
