/*
 * Holds a list of cond elements. The reading constructor turns each cond child into a
 * TimeCondition in document order, and WriteChildren writes them back out in that same order under
 * the presentationml main namespace. ClearState sets an empty list, and DeepCopy builds a new list
 * of copied conditions.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using RuntimeRest = RalraRa.OfficeWriter.PowerPointWriter.Parser;


    internal partial class ConditionList : ElementBase
    {

        public ConditionList()
        {
        }

        public ConditionList(global::System.Xml.XmlReader r) : 
                base(r)
        {
            // Same read loop as the other elements here: after Skip the reader already sits on the
            // next node, so this flag suppresses the next Read.
            bool _skipped = false;

            while ((!r.EOF))
            {
                if ((!_skipped))
                {
                    r.Read();
                }
                _skipped = false;
                if ((r.NodeType != global::System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                _skipped = ProcessElement(r);
                if (_skipped)
                {
                    r.Skip();
                    continue;
                }

                if ((r.LocalName == "cond"))
                {
                    // The list is created only on the first cond, so with no cond children the
                    // field keeps whatever value it had before parsing.
                    if ((this.cond == null))
                    {
                        this.cond = new global::System.Collections.Generic.List<TimeCondition>();
                    }
                    // Each cond is parsed from its own subtree reader and every one is appended,
                    // so duplicates are kept.
                    global::System.Xml.XmlReader condReader = r.ReadSubtree();
                    condReader.Read();
                    this.cond.Add(new TimeCondition(condReader));
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
            this.cond = new global::System.Collections.Generic.List<TimeCondition>();
        }

#region Serialization
        public override void WriteElement(global::System.IO.TextWriter w, string tag, RuntimeRest.WriteContext parentNSDeclarations, bool declareNamespaces)
 {
            this.WriteElementCore(w, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations, declareNamespaces);
        }

        public override void WriteElement(global::System.IO.TextWriter w, string tag, RuntimeRest.WriteContext parentNSDeclarations)
 {
            this.WriteElementCore(w, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
        }

        public override void WriteAttributes(global::System.IO.TextWriter w)
 {
        }

        public override void WriteChildren(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            this.WriteConditions(w, parentNSDeclarations);
        }

        public void WriteConditions(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            // A null list writes nothing. Each item gets a leading newline, and a null entry
            // leaves just that newline.
            if ((this.cond != null))
            {
                foreach (TimeCondition item in this.cond)
                {
                    w.Write("\n");
                    if ((item != null))
                    {
                        item.Write(w, "cond", "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
                    }
                }
            }
        }

#endregion

        #region CloneNodes
        public override ElementBase CloneElement()
        {
            return this.DeepCopy();
        }

        public ConditionList DeepCopy()
        {
            ConditionList result = new ConditionList();

            // Each condition is copied with CopyNode and cast back to TimeCondition, keeping the
            // list order.
            foreach (TimeCondition condition in this.cond)
            {
                result.cond.Add((TimeCondition)condition.CopyNode());
            }

            return result;
        }
        #endregion
    }
}
