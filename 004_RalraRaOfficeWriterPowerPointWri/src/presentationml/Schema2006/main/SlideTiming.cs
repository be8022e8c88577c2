/*
 * Models a timing element with up to three optional children: tnLst parsed as a ChildListNode,
 * bldLst parsed as a ScRgbColor, and extLst parsed as a BuildOptions. The element has no
 * attributes, so the reading constructor goes straight to scanning children and lets the base
 * ProcessElement claim elements first. WriteChildren emits the three children in the fixed order
 * tnLst, bldLst, extLst, each preceded by a newline. Cloning copies each child through that
 * child's own clone method.
 */
using System;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using ChildListNode = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList;
using ScRgbColor = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BuildList;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class SlideTiming : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase
    {
        public SlideTiming() { }
        public SlideTiming(System.Xml.XmlReader reader)
            : base(reader)
        {
            // No attribute parsing comes before this loop. handled prevents a second Read after
            // Skip has already advanced past a claimed element.
            Boolean handled = false;
            while (!reader.EOF)
            {
                if (!handled)
                {
                    reader.Read();
                }
                handled = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                handled = ((ElementBase)this).ProcessElement(reader);
                if (handled)
                {
                    reader.Skip();
                }
                else if (reader.LocalName == "tnLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    timeNodeList = new ChildListNode(subReader);
                }
                else if (reader.LocalName == "bldLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    buildList = new ScRgbColor(subReader);
                }
                else if (reader.LocalName == "extLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    extensionList = new presentationml.Schema2006.main.BuildOptions(subReader);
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
        }
        public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext context, Boolean topLevel)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
        }
        public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
        }
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
        {
            // The call order fixes the child order in the output, tnLst then bldLst then extLst,
            // no matter what order they were read in.
            this.WriteTimeNodeList(writer, context);
            this.WriteBuildList(writer, context);
            this.WriteExtensionList(writer, context);
        }
        public void WriteTimeNodeList(System.IO.TextWriter writer, WriteContext context)
        {
            // The newline is emitted even when the child is null, as in the other two writers, so
            // a timing element with no children still contains three line breaks.
            writer.Write("\n");
	if (true && (false || (null != (timeNodeList))))
	{
timeNodeList.Write(writer, "tnLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
}
        }
        public void WriteBuildList(System.IO.TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
	if (true && (false || (null != (buildList))))
	{
buildList.Write(writer, "bldLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
}
        }
        public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
	if (true && (false || (null != (extensionList))))
	{
extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
}
        }
        public presentationml.Schema2006.main.SlideTiming CloneSlideTiming()
        {
            presentationml.Schema2006.main.SlideTiming copy = new presentationml.Schema2006.main.SlideTiming();
            // Each child is copied with its own type's method, CloneChildren, CloneList or
            // Duplicate, and null children remain null in the copy.
            copy.timeNodeList = (null == timeNodeList) ? null : timeNodeList.CloneChildren();
            copy.buildList = (null == buildList) ? null : buildList.CloneList();
            copy.extensionList = (null == extensionList) ? null : extensionList.Duplicate();
            return copy;
        }
        public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
        {
            return CloneSlideTiming();
        }
    }
}
