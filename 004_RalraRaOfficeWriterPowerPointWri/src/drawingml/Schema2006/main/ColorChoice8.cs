using System;
using IO = System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
  internal partial class ColorChoice8 : ElementBase {
    // <doc>
    // <desc>Default Constructor</desc>
    // </doc>
    public ColorChoice8() {
    }

    // <doc>
    // <desc>Constructor which loads the class from xml.</desc>
    // </doc>
    public ColorChoice8(System.Xml.XmlReader reader) : base(reader) {
      // An absent or empty pos attribute leaves HasPos false, so a present but empty value is
      // treated the same as no value.
      string pos = reader.GetAttribute("pos", "");
      if (pos != null && pos.Length > 0) {
        this.Pos = Convert.ToString(pos, CultureInfo.InvariantCulture);
        this.HasPos = true;
      }
      // The loop reads one node ahead unless the previous step already advanced the reader; Skip
      // and ReadUnknownElement leave it on the next node, so calling Read again there would jump
      // past a sibling.
      XmlReader current = reader;
      bool handled = false;
      while (!current.EOF) {
        if (!handled) {
          current.Read();
        }
        handled = false;
        if (current.NodeType != XmlNodeType.Element) {
          continue;
        }
        handled = this.ProcessElement(current);
        if (handled) {
          current.Skip();
        } else if (current.LocalName == "scrgbClr") {
          // ReadSubtree confines the child parser to this element; the extra Read moves the
          // subtree reader onto the start tag before the child constructor sees it.
          XmlReader subtree = current.ReadSubtree();
          subtree.Read();
          this.ScrgbValue = new SrgbColor2(subtree);
          this.Kind = ColorKind.ScrgbClr;
        } else if (current.LocalName == "srgbClr") {
          XmlReader subtree = current.ReadSubtree();
          subtree.Read();
          this.SrgbValue = new SrgbColor(subtree);
          this.Kind = ColorKind.SrgbClr;
        } else if (current.LocalName == "hslClr") {
          XmlReader subtree = current.ReadSubtree();
          subtree.Read();
          this.HslValue = new HslColor(subtree);
          this.Kind = ColorKind.HslClr;
        } else if (current.LocalName == "sysClr") {
          XmlReader subtree = current.ReadSubtree();
          subtree.Read();
          this.SysValue = new ColorTransformSet(subtree);
          this.Kind = ColorKind.SysClr;
        } else if (current.LocalName == "schemeClr") {
          XmlReader subtree = current.ReadSubtree();
          subtree.Read();
          this.SchemeValue = new SchemeColor(subtree);
          this.Kind = ColorKind.SchemeClr;
        } else if (current.LocalName == "prstClr") {
          XmlReader subtree = current.ReadSubtree();
          subtree.Read();
          this.PrstValue = new ColorTransformsElement(subtree);
          this.Kind = ColorKind.PrstClr;
        }
      }
    }

    protected override void ResetState() {
    }

    protected override void InitializeState() {
    }

    protected override void ClearState() {
    }

    // <doc>
    // <desc>Writes out the start element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="namespaceUri">URI namespace that we know this element will be mapped to.</param>
    // </doc>
    public override void WriteElement(IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
      this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
    }

    // <doc>
    // <desc>Writes out the inner members element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="namespaceUri">URI namespace that we know this element will be mapped to.</param>
    // </doc>
    public override void WriteElement(IO.TextWriter writer, string elementName, WriteContext context) {
      this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    // <doc>
    // <desc>Writes out the attributes on the this type element.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // </doc>
    public override void WriteAttributes(IO.TextWriter writer) {
      // The pos attribute is always written, whether or not HasPos is set.
      writer.Write(" pos=\"");
      WriteValue(writer, Pos);
      writer.Write("\"");
    }

    // <doc>
    // <desc>Writes out the child elements of this element, i.e., does not include this element's tag.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // </doc>
    public override void WriteChildren(IO.TextWriter writer, WriteContext context) {
      // Each writer checks Kind, so at most one of these calls emits anything, and the order here
      // only matters if Kind could match more than one.
      this.WriteScrgbColor(writer, context);
      this.WriteSrgbColor(writer, context);
      this.WriteHslColor(writer, context);
      this.WriteSysColor(writer, context);
      this.WriteSchemeColor(writer, context);
      this.WritePresetColor(writer, context);
    }

    // <doc>
    // <desc>Writes out the inner members element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="nsPrefix">The namespace prefix which will be mapped to this namespace.</param>
    // </doc>
    public void WriteScrgbColor(IO.TextWriter writer, WriteContext context) {
      if (this.Kind == ColorKind.ScrgbClr) {
        // The newline is written whenever Kind matches, even when the matching value is null, so a
        // null value still leaves a blank line in the output.
        writer.Write("\n");
        if (this.ScrgbValue != null) {
          this.ScrgbValue.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
      }
    }

    // <doc>
    // <desc>Writes out the inner members element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="nsPrefix">The namespace prefix which will be mapped to this namespace.</param>
    // </doc>
    public void WriteSrgbColor(IO.TextWriter writer, WriteContext context) {
      if (this.Kind == ColorKind.SrgbClr) {
        writer.Write("\n");
        if (this.SrgbValue != null) {
          this.SrgbValue.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
      }
    }

    // <doc>
    // <desc>Writes out the inner members element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="nsPrefix">The namespace prefix which will be mapped to this namespace.</param>
    // </doc>
    public void WriteHslColor(IO.TextWriter writer, WriteContext context) {
      if (this.Kind == ColorKind.HslClr) {
        writer.Write("\n");
        if (this.HslValue != null) {
          this.HslValue.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
      }
    }

    // <doc>
    // <desc>Writes out the inner members element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="nsPrefix">The namespace prefix which will be mapped to this namespace.</param>
    // </doc>
    public void WriteSysColor(IO.TextWriter writer, WriteContext context) {
      if (this.Kind == ColorKind.SysClr) {
        writer.Write("\n");
        if (this.SysValue != null) {
          this.SysValue.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
      }
    }

    // <doc>
    // <desc>Writes out the inner members element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="nsPrefix">The namespace prefix which will be mapped to this namespace.</param>
    // </doc>
    public void WriteSchemeColor(IO.TextWriter writer, WriteContext context) {
      if (this.Kind == ColorKind.SchemeClr) {
        writer.Write("\n");
        if (this.SchemeValue != null) {
          this.SchemeValue.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
      }
    }

    // <doc>
    // <desc>Writes out the inner members element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="nsPrefix">The namespace prefix which will be mapped to this namespace.</param>
    // </doc>
    public void WritePresetColor(IO.TextWriter writer, WriteContext context) {
      if (this.Kind == ColorKind.PrstClr) {
        writer.Write("\n");
        if (this.PrstValue != null) {
          this.PrstValue.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
      }
    }

    /// <summary>
    /// The color values are copied through their own copy methods, so changing a copy's child color
    /// does not touch the original's value objects.
    /// </summary>
    public ColorChoice8 CloneColor() {
      ColorChoice8 copy = new ColorChoice8();
      copy.Pos = this.Pos;
      copy.HasPos = this.HasPos;
      copy.ScrgbValue = this.ScrgbValue == null ? null : this.ScrgbValue.DeepCopy();
      copy.SrgbValue = this.SrgbValue == null ? null : this.SrgbValue.DeepCopy();
      copy.HslValue = this.HslValue == null ? null : this.HslValue.DeepCopy();
      copy.SysValue = this.SysValue == null ? null : this.SysValue.DeepClone();
      copy.SchemeValue = this.SchemeValue == null ? null : this.SchemeValue.Clone();
      copy.PrstValue = this.PrstValue == null ? null : this.PrstValue.DeepCopy();
      // Kind is copied last but independently of the values, so a copy keeps the same kind even
      // when the matching value is null.
      copy.Kind = this.Kind;
      return copy;
    }

    // <doc>
    // <desc>Deep copies the class's instance variables.</desc>
    // </doc>
    public override ElementBase CloneElement() {
      return this.CloneColor();
    }
  }

#if DUPLICATE_RENDERING // second rendering of Extension; Extension.cs is built
  internal partial class Extension : ElementBase {
    // <doc>
    // <desc>Default Constructor</desc>
    // </doc>
    public Extension() {
    }

    // <doc>
    // <desc>Constructor which loads the class from xml.</desc>
    // </doc>
    public Extension(System.Xml.XmlReader reader) : base(reader) {
      // As with pos on the color, an empty uri counts as absent and leaves HasUri false.
      string uri = reader.GetAttribute("uri", "");
      if (uri != null && uri.Length > 0) {
        this.Uri = Convert.ToString(uri, CultureInfo.InvariantCulture);
        this.HasUri = true;
      }
      XmlReader current = reader;
      bool handled = false;
      while (!current.EOF) {
        if (!handled) {
          current.Read();
        }
        handled = false;
        if (current.NodeType != XmlNodeType.Element) {
          continue;
        }
        // TryReadElement on this class always returns false, so every child element is taken as
        // unknown content and kept.
        handled = this.TryReadElement(current);
        if (!handled) {
          // ReadUnknownElement consumes the element, so handled is set true to stop the loop from
          // calling Read again and skipping the following sibling.
          this.Elements.Add(this.ProcessElement(current));
          handled = true;
        } else {
          current.Skip();
        }
      }
    }

    protected override void ResetState() {
    }

    protected override void InitializeState() {
    }

    /// <summary>
    /// Elements is created here rather than in the constructor so that the list exists before the
    /// reading constructor adds unknown children to it.
    /// </summary>
    protected override void ClearState() {
      this.Elements = new System.Collections.Generic.List<System.Xml.XmlElement>();
    }

    // <doc>
    // <desc>Writes out the start element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="namespaceUri">URI namespace that we know this element will be mapped to.</param>
    // </doc>
    public override void WriteElement(IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
      this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
    }

    // <doc>
    // <desc>Writes out the inner members element tag along with its attributes.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // <param name="namespaceUri">URI namespace that we know this element will be mapped to.</param>
    // </doc>
    public override void WriteNamedElement(IO.TextWriter writer, string elementName, WriteContext context) {
      this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    // <doc>
    // <desc>Writes out the attributes on the this type element.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // </doc>
    public override void WriteAttributes(IO.TextWriter writer) {
      // The uri attribute is always written, even when HasUri is false.
      writer.Write(" uri=\"");
      WriteValue(writer, Uri);
      writer.Write("\"");
    }

    // <doc>
    // <desc>Writes out the child elements of this element, i.e., does not include this element's tag.</desc>
    // <param name="textWriter">Writer to output xml to.</param>
    // </doc>
    public override void WriteChildren(IO.TextWriter writer, WriteContext context) {
      // A fragment-level writer without an XML declaration lets the preserved elements be written
      // straight into the surrounding markup that this writer is already producing.
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.OmitXmlDeclaration = true;
      settings.ConformanceLevel = ConformanceLevel.Fragment;
      XmlWriter xmlWriter = XmlWriter.Create(writer, settings);
      foreach (XmlElement element in this.Elements) {
        element.WriteTo(xmlWriter);
      }
      // Flush pushes the buffered element text into the shared TextWriter before the caller writes
      // the closing tag; without it that text could land after the end tag or be lost.
      xmlWriter.Flush();
    }

    // <doc>
    // <desc>Copies the class's instance variables.</desc>
    // </doc>
    public Extension CloneExtension() {
      Extension copy = new Extension();
      copy.Uri = this.Uri;
      copy.HasUri = this.HasUri;
      // Only the list is new; the XmlElement objects are shared with the original, so editing an
      // element through either instance changes both.
      foreach (System.Xml.XmlElement element in this.Elements) {
        copy.Elements.Add(element);
      }
      return copy;
    }

    // <doc>
    // <desc>Copies the class's instance variables.</desc>
    // </doc>
    public override ElementBase CloneElement() {
      return this.CloneExtension();
    }

    /// <summary>
    /// Returning false makes every child go through the unknown-element path, which is what keeps
    /// extension content unchanged on the way back out.
    /// </summary>
    protected override bool TryReadElement(System.Xml.XmlReader reader) {
      return false;
    }
  }
#endif
}
