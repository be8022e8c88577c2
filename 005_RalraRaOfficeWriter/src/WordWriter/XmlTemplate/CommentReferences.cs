/*
 * Tracks comment range markers by id and, when needed, writes a paragraph that carries
 * w:commentReference elements for them. Markers seen in the template fill preProcessingComments,
 * and markers actually written fill comments. As soon as either table holds both a start and an
 * end for one id, hasSomethingToWrite turns on. ProcessingRead then prepares the paragraph start,
 * and ProcessingWrite emits one run with a reference for each fully written id still in comments,
 * that is, each one CommentReference has not already written and removed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class CommentReferences: XmlBlock
    {
        private readonly Dictionary<int, Comment> comments;
        private readonly Dictionary<int, Comment> preProcessingComments;
        private XmlWritable startElement;
        private bool hasSomethingToWrite;
        private bool hasComments;
        private bool writeEndTag;

        #region Constructor

        public CommentReferences(WordWriterPropertyBag propertyBag, MaxDrawingId maxDrawingId)
            : base(null)
        {
            comments = new Dictionary<int, Comment>();
            preProcessingComments = new Dictionary<int, Comment>();
            hasSomethingToWrite = false;
        }

        #endregion

        public bool HasComments
        {
            get { return hasComments; }
            // The setter only ORs, so once true the value stays true and assigning false has no
            // effect.
            set { hasComments |= value; }
        }

        public void AddPreProcessingRangeElement(int id, bool isStart)
        {
            Comment comment;
            // The first marker for an id creates its entry. The flag is set when the opposite
            // marker is already present, so order does not matter: an end for id 4 followed by a
            // start for id 4 sets it on the second call.
            if (!preProcessingComments.TryGetValue(id, out comment))
            {
                preProcessingComments[id] = comment = new Comment(id);
            }
            if (isStart)
            {
                comment.Start = true;
                hasSomethingToWrite |= comment.End;
            }
            else
            {
                comment.End = true;
                hasSomethingToWrite |= comment.Start;
            }
        }

        public bool HadRangeOriginally(int id)
        {
            // True if either a start or an end marker with this id appeared in the template.
            return preProcessingComments.ContainsKey(id);
        }

        public void AddProcessingRangeElement(int id, bool isStart)
        {
            Comment comment;
            if (!comments.TryGetValue(id, out comment))
            {
                comments[id] = comment = new Comment(id);
            }
            if (isStart)
            {
                comment.Start = true;
                hasSomethingToWrite |= comment.End;
            }
            else
            {
                comment.End = true;
                hasSomethingToWrite |= comment.Start;
            }
        }

        public bool WroteRange(int id)
        {
            Comment comment;
            // True only after both the start and the end marker with this id have been written.
            return comments.TryGetValue(id, out comment) && comment.WroteRange;
        }

        public void Remove(int id)
        {
            comments.Remove(id);
        }

        #region XmlBlock Overrides

        protected override bool PreProcessElement(XmlPreProcessingReader reader)
        {
            throw new System.NotSupportedException();
        }

        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            if (hasSomethingToWrite)
            {
                // There are three cases. An empty element has its start tag copied and is
                // consumed. An open w:p is consumed, and WriteNoXml then writes no start of its
                // own. Any other element gets a new w:p start tag, and the reader is left in
                // place.
                if (reader.IsEmptyElement)
                {
                    startElement = reader.CopyStartTag();
                }
                else if (reader.Name.Equals("w:p"))
                {
                    startElement = new WriteNoXml();
                }
                else
                {
                    startElement = new XmlStartElement("w:p", false);
                    return;
                }
                reader.Read();
            }
        }

        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            if (comments.Count > 0)
            {
                // The run is closed first. The second end closes the element opened by
                // startElement or, with WriteNoXml, whichever element the writer has open.
                startElement.WriteTo(writer);
                writer.WriteStartElement("w:r");
                foreach (KeyValuePair<int, Comment> c in comments)
                {
                    c.Value.WriteTo(writer);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            else if (hasSomethingToWrite)
            {
                startElement.WriteTo(writer);
                writer.WriteEndElement();
            }
        }

        public override void Rewrite(XmlWriter writer)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Comment Nested Class

        public class Comment{
            private readonly int id;
            private bool start, end;

            public Comment(int id){
                this.id = id;
            }

            public bool Start
            {
                get { return start; }
                set { start = value; }
            }
            public bool End
            {
                get { return end; }
                set { end = value; }
            }
            public bool WroteRange
            {
                get { return start && end; }
            }

            public void WriteTo(XmlWriter writer)
            {
                // A range missing its start or its end writes nothing.
                if (start && end)
                {
                    writer.WriteStartElement("w:commentReference");
                    writer.WriteAttributeString("w:id", id.ToString());
                    writer.WriteEndElement();
                }
            }
        }

        #endregion

        /// <summary>
        /// Lets ProcessingWrite call startElement.WriteTo unconditionally when no new paragraph
        /// start tag is needed.
        /// </summary>
        public class WriteNoXml : XmlWritable
        {
            public void WriteTo(XmlWriter writer)
            {}
        }
    }
}
