/*
 * Holds an ordered list of tav children, each parsed into a TimeCondition2, inside a
 * presentationml 2006 main element. The constructor appends items in document order, the writer
 * emits them in that same order, and CloneList copies each item through CloneElement.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System.Xml;
    using System.Collections.Generic;
    using System.IO;
    
    
    /// <remarks/>
    internal partial class TimeAnimateValueList
        : ElementBase
    {
        
        public TimeAnimateValueList()
        {
        }
        
        public TimeAnimateValueList(System.Xml.XmlReader r)
            : base(r)
        {
            XmlReader current = r;
            bool skipped = false;
            while (!current.EOF)
            {
                if (!skipped)
                {
                    current.Read();
                }
                skipped = false;
                if (current.NodeType == System.Xml.XmlNodeType.Element)
                {
                    skipped = this.ProcessElement(current);
                    if (skipped)
                    {
                        current.Skip();
                    }
                    else if (current.LocalName == "tav")
                    {
                        // The list is created on the first tav, so an element with no tav children
                        // leaves timeAnimateValues as it was before parsing.
                        if (this.timeAnimateValues == null) this.timeAnimateValues = new List<TimeCondition2>();
                        XmlReader tavReader = current.ReadSubtree();
                        tavReader.Read();
                        var item = new TimeCondition2(tavReader);
                        // Items are appended, so repeated tav elements are all kept, in source
                        // order.
                        this.timeAnimateValues.Add(item);
                    }
                }
            }
        }
        override protected void ResetState()
        {
        }
        override protected void InitializeState()
        {
        }
        override protected void ClearState()
        {
            // Replaces any existing list with a new empty one rather than clearing it in place.
            this.timeAnimateValues = new List<TimeCondition2>();
        }
        public override void WriteElement(System.IO.TextWriter tw, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(tw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        public override void WriteElement(System.IO.TextWriter tw, string name, WriteContext context)
        {
            this.WriteElementCore(tw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        public override void WriteAttributes(System.IO.TextWriter tw)
        {
        }
        public override void WriteChildren(System.IO.TextWriter tw, WriteContext context)
        {
            this.WriteValues(tw, context);
        }
        /// <summary>
        /// With a null list nothing is written. Each entry adds a line break, and a null entry adds
        /// only that break.
        /// </summary>
        public void WriteValues(System.IO.TextWriter tw, WriteContext skew)
        {
            if (this.timeAnimateValues != null)
            {
                foreach (var item in this.timeAnimateValues)
                {
                    tw.Write("\n");
                    if (item != null) item.Write(tw, "tav", "http://schemas.openxmlformats.org/presentationml/2006/main", skew);
                }
            }
        }
        /// <summary>
        /// Reads the source list directly and adds to the new object's list, so both lists must
        /// exist by this point. Each item is cast back from CloneElement to TimeCondition2, keeping
        /// the original order.
        /// </summary>
        public TimeAnimateValueList CloneList()
        {
            TimeAnimateValueList o = new TimeAnimateValueList();
            foreach (var item in this.timeAnimateValues)
            {
                o.timeAnimateValues.Add((TimeCondition2)item.CloneElement());
            }
            return o;
        }
        override public ElementBase CloneElement()
        {
            return this.CloneList();
        }
    }
}
