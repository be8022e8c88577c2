/*
 * Reads and writes a DrawingML main-namespace element that has an optional integer "rad" attribute
 * and one of six color children. The reading constructor takes the attribute first. It then scans
 * the child elements, builds the matching color object and records its kind in the shared kind
 * field. Writing emits "rad" when it was read or is nonzero, then calls six child writers in a
 * fixed order, and only the one whose kind matches produces output. DeepCopy carries the attribute
 * state, every color object and the kind into a new instance.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal  partial class ColorChoice7 : ElementBase, ICopyable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {


public ColorChoice7() : base() {
}

/// <summary>
/// Parses from a reader that is positioned on this element's start tag. Each recognised child
/// overwrites kind, so with several color children the last one decides what is written. Objects
/// built from earlier children stay in their fields.
/// </summary>
public ColorChoice7(System.Xml.XmlReader reader) : base(reader) {
    // read the element attributes
    System.String  attrVal;
    attrVal = reader.GetAttribute("rad");
    // A missing or empty attribute leaves radius and hasRadius untouched. A non-numeric value, or
    // one outside the Int64 range, makes Convert.ToInt64 throw, and that aborts the construction.
    if ((attrVal != null) && (attrVal.Length > 0)) {
        radius = Convert.ToInt64(attrVal, CultureInfo.InvariantCulture);
        hasRadius = true;
    }

    // Skip already leaves the reader on the next node, so the Read at the top of the loop is
    // suppressed for one pass. Without that, the node following a skipped element would be lost.
    bool skipped = false;
    while (!reader.EOF) {
        if (!skipped) {
            reader.Read();
        }
        skipped = false;
        if (reader.NodeType != XmlNodeType.Element) {
            continue;
        }
        // Elements that the base class's ProcessElement claims are skipped whole and are not
        // tested against the color names below.
        if (ProcessElement(reader) == true) {
            skipped = true;
            reader.Skip();
            continue;
        }
        if  (reader.LocalName == "srgbClr") { 
            // ReadSubtree bounds the child parser to this element, and the extra Read moves it
            // onto the child's start tag, so each color constructor begins on its own element as
            // this constructor does.
            XmlReader srgbClrReader = reader.ReadSubtree();
            srgbClrReader.Read();
            srgbColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor(srgbClrReader);
            kind = ColorChoice7.ColorKind.Srgb;
        }
        else if  (reader.LocalName == "sysClr") { 
            XmlReader sysClrReader = reader.ReadSubtree();
            sysClrReader.Read();
            sysColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet(sysClrReader);
            kind = ColorChoice7.ColorKind.Sys;
        }
        else if  (reader.LocalName == "schemeClr") { 
            XmlReader schemeClrReader = reader.ReadSubtree();
            schemeClrReader.Read();
            schemeColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor(schemeClrReader);
            kind = ColorChoice7.ColorKind.Scheme;
        }
        else if  (reader.LocalName == "prstClr") { 
            XmlReader prstClrReader = reader.ReadSubtree();
            prstClrReader.Read();
            presetColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement(prstClrReader);
            kind = ColorChoice7.ColorKind.Preset;
        }
        else if  (reader.LocalName == "hslClr") { 
            XmlReader hslClrReader = reader.ReadSubtree();
            hslClrReader.Read();
            hslColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor(hslClrReader);
            kind = ColorChoice7.ColorKind.Hsl;
        }
        else if  (reader.LocalName == "scrgbClr") { 
            XmlReader scrgbClrReader = reader.ReadSubtree();
            scrgbClrReader.Read();
            scrgbColor = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2(scrgbClrReader);
            kind = ColorChoice7.ColorKind.Scrgb;
        }
    }
}


/// <summary>
/// Only radius is reset. hasRadius keeps its value, so an attribute that was read would still be
/// written as rad="0" afterwards.
/// </summary>
protected override void ResetState() {
    radius = Convert.ToInt64("0", CultureInfo.InvariantCulture);
}

protected override void InitializeState() {
}

protected override void ClearState() {
}

/// <summary>
/// Both public overloads pass the DrawingML main namespace URI to the base WriteElementCore. They
/// differ only in whether the namespace flag is forwarded.
/// </summary>
public override void WriteElement(System.IO.TextWriter writer, System.String name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, System.Boolean declareNamespaces) {
    WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
}

/// <summary>
/// Explicit interface members just forward to the public overrides, so calls through IElementWriter
/// behave the same way.
/// </summary>
void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, System.String name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, System.Boolean flag) { WriteElement(writer, name, context, flag); }

public override void WriteElement(System.IO.TextWriter writer, System.String name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
    WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}

void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, System.String name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { WriteElement(writer, name, context); }

public override void WriteAttributes(System.IO.TextWriter writer) {
    // For example, radius 0 with hasRadius false writes no attribute. An input of rad="0" sets
    // hasRadius, so it is written back as rad="0". A radius of 5 that was never read is still
    // written, because it is nonzero.
    if ((radius != Convert.ToInt64("0", CultureInfo.InvariantCulture)) || (hasRadius == true)) {
        writer.Write(" rad=\"");
        WriteValue(writer, radius);
        writer.Write("\"");
    }
}

void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer) { WriteAttributes(writer); }

/// <summary>
/// The call order would set the output order if several writers produced output, but each writer
/// checks kind, so at most one child is emitted.
/// </summary>
public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
    WriteScrgbClr(writer, context);
    WriteSrgbClr(writer, context);
    WriteHslClr(writer, context);
    WriteSysClr(writer, context);
    WriteSchemeClr(writer, context);
    WritePrstClr(writer, context);
}

void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { WriteChildren(writer, context); }

/// <summary>
/// The newline is written before the null check. If kind is Scrgb but no object is set, the output
/// is a bare newline and no element.
/// </summary>
public void WriteScrgbClr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
    if (kind == ColorChoice7.ColorKind.Scrgb) {
        writer.Write("\n");
        if (scrgbColor != null) {
            scrgbColor.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }
}

/// <summary>
/// Same pattern as WriteScrgbClr, keyed on Srgb and writing srgbColor as srgbClr.
/// </summary>
public void WriteSrgbClr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
    if (kind == ColorChoice7.ColorKind.Srgb) {
        writer.Write("\n");
        if (srgbColor != null) {
            srgbColor.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }
}

public void WriteHslClr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
    if (kind == ColorChoice7.ColorKind.Hsl) {
        writer.Write("\n");
        if (hslColor != null) {
            hslColor.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }
}

/// <summary>
/// The sysClr child is held in sysColor and written under the name sysClr regardless of its object
/// type.
/// </summary>
public void WriteSysClr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
    if (kind == ColorChoice7.ColorKind.Sys) {
        writer.Write("\n");
        if (sysColor != null) {
            sysColor.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }
}

public void WriteSchemeClr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
    if (kind == ColorChoice7.ColorKind.Scheme) {
        writer.Write("\n");
        if (schemeColor != null) {
            schemeColor.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }
}

public void WritePrstClr(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
    if (kind == ColorChoice7.ColorKind.Preset) {
        writer.Write("\n");
        if (presetColor != null) {
            presetColor.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }
}

/// <summary>
/// Each color field is copied through its own type's copy method: sysColor uses DeepClone and
/// schemeColor uses Clone. Null fields stay null. Copying kind makes the copy emit the same child
/// as the source.
/// </summary>
public ColorChoice7 DeepCopy() {
    ColorChoice7 copy = new ColorChoice7();
    copy.radius = radius;
    copy.hasRadius = hasRadius;
    copy.srgbColor = srgbColor == null ? null : srgbColor.DeepCopy();
    copy.scrgbColor = scrgbColor == null ? null : scrgbColor.DeepCopy();
    copy.hslColor = hslColor == null ? null : hslColor.DeepCopy();
    copy.sysColor = sysColor == null ? null : sysColor.DeepClone();
    copy.schemeColor = schemeColor == null ? null : schemeColor.Clone();
    copy.presetColor = presetColor == null ? null : presetColor.DeepCopy();
    copy.kind = kind;
    return copy;
}

 
/// <summary>
/// Copy and CloneElement both return a fresh DeepCopy, so every copy path yields the same
/// independent result.
/// </summary>
public ICopyable Copy() { return DeepCopy(); }

 
public override ElementBase CloneElement() { return DeepCopy(); }

}

}
