/*
 * Reads and writes an element that holds two identifiers, a relationship reference (r:id) and an
 * unsigned numeric id with no namespace, plus an optional extLst child. The reading constructor
 * takes both attributes off the start tag, then scans the child elements. The base ProcessElement
 * gets first refusal on each one, and an unclaimed extLst is parsed by an ExtensionList built on a
 * subtree reader. Writing emits r:id, then id only when idSpecified is true, then the extension
 * list, and cloning copies the same fields.
 */
using System;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class SlideMasterId : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase
    {
        public SlideMasterId() { }
        public SlideMasterId(System.Xml.XmlReader reader)
            : base(reader)
        {
            {
                if (null != (reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships")))
                {
                    {
                        String value = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
                        if (value.Length > 0)
                        {
                        relationshipId = Convert.ToString(value, CultureInfo.InvariantCulture);
                        relationshipIdSpecified = true;
                        }
                    }
                }
                // This unnamespaced id is separate from the relationship id above, although both
                // have the local name id. Convert.ToUInt32 throws on text that is not an integer
                // from 0 to 4294967295. For example, "2147483649" gives idValue 2147483649 and
                // sets idSpecified, while "4294967296" raises OverflowException.
                if (null != (reader.GetAttribute("id", "")))
                {
                    {
                        String value = reader.GetAttribute("id", "");
                        if (value.Length > 0)
                        {
                        idValue = Convert.ToUInt32(value, CultureInfo.InvariantCulture);
                        idSpecified = true;
                        }
                    }
                }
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
                    else if (reader.LocalName == "extLst")
                    {
                        // ReadSubtree confines ExtensionList to this extLst element. The extra
                        // Read moves the subreader from its initial state onto the extLst start
                        // tag, which matches the position the other reading constructors start
                        // from.
                        XmlReader subReader = reader.ReadSubtree();
                        subReader.Read();
                        extensionList = new presentationml.Schema2006.main.ExtensionList(subReader);
                    }
                }
            }
        }
        protected override void ResetState()
        {
            // Only idSpecified is cleared here, and relationshipId and its flag keep their values.
            idSpecified = false;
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
            writer.Write(" r:id=\"");
            WriteValue(writer, relationshipId);
            writer.Write("\"");
// The id attribute is left out unless it was parsed or copied in, so an unset idValue is never
// emitted.
if (true && (false || (true == idSpecified)))
{
writer.Write(" id=\"");
WriteValue(writer, idValue);
writer.Write("\"");
}
        }
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
        {
            this.WriteExtensionList(writer, context);
        }
        public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context)
        {
            // The newline is written even when there is no extension list, so the output always
            // gains a line break at this point.
            writer.Write("\n");
	if (true && (false || (null != (extensionList))))
	{
extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
}
        }
        public presentationml.Schema2006.main.SlideMasterId CloneSlideMasterId()
        {
            presentationml.Schema2006.main.SlideMasterId copy = new presentationml.Schema2006.main.SlideMasterId();
            copy.relationshipId = relationshipId;
            copy.relationshipIdSpecified = relationshipIdSpecified;
            if (true == idSpecified)
            {
            copy.idSpecified = true;
            copy.idValue = idValue;
            }
            // A null extension list stays null in the copy, and a non-null one is copied through
            // CloneExtensionList.
            copy.extensionList = (null == extensionList) ? null : extensionList.CloneExtensionList();
            return copy;
        }
        public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
        {
            return CloneSlideMasterId();
        }
    }
}
