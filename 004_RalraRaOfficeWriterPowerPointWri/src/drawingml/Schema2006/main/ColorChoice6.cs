  /*
   * Holds one DrawingML color choice and writes back at most one of six color elements: scrgbClr,
   * srgbClr, hslClr, sysClr, schemeClr or prstClr. The reading constructor walks the element's
   * nodes and stores each recognized color in its own typed field. It also sets colorKind to match
   * that color. On output, WriteChildren calls six per-kind writers that each compare colorKind
   * with their own kind, so only the field colorKind names is emitted, in the DrawingML main
   * namespace. The six fields and colorKind are the state that reading, writing and DeepCopy
   * share. The explicit IElementWriter and ICopyable members forward to the public methods.
   */
  namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
  using System.IO;
  using System.Xml;
  
  internal partial class ColorChoice6 :ElementBase, ICopyable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
          /// <summary>
          /// Leaves every color field null, and colorKind keeps its default value until it is set
          /// directly or by DeepCopy on a new instance.
          /// </summary>
          public ColorChoice6() {
          }
  
          /// <summary>
          /// Reads one color-choice element from the reader. Each recognized color child is parsed
          /// into its own field and colorKind records its kind. Unknown elements are passed over.
          /// </summary>
          public ColorChoice6(System.Xml.XmlReader reader) : base(reader) {
              // positioned is true only after Skip, when the reader already sits on the next node
              // to examine. The top of the loop then must not call Read again, or that node would
              // be stepped over unseen.
              bool positioned = false;
              // The loop steps through nodes one at a time until the reader reports end of input.
              while (reader.EOF == false) {
                  if (positioned == false) {
                      reader.Read();
                  }
                  positioned = false;
                  // Text, whitespace, comments and end tags are passed by; only element start
                  // nodes are acted on.
                  if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                      continue;
                  }
                  // ProcessElement gets the first chance at each element. A true result means it
                  // took the element, and Skip then moves past its whole content to the next
                  // sibling.
                  positioned = this.ProcessElement(reader);
                  if (positioned) {
                      reader.Skip();
                      continue;
                  }
                  // An element that ProcessElement did not take and whose name matches none below
                  // is not skipped. The next Read steps into its children, so a color element
                  // nested inside it is read as well.
                  System.Xml.XmlReader subtree;
                  // If several color elements appear, each is parsed into its field, but colorKind ends
                  // up naming the last one read. Only that kind is written back out.
                  if (reader.LocalName == "scrgbClr") {
                      // ReadSubtree gives a reader limited to this element, and the first Read
                      // moves it onto the element's start tag before the color type's constructor
                      // reads it.
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.scrgbClr = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2(subtree);
                      // colorKind is set only after the constructor returns, so an exception while
                      // parsing leaves colorKind as it was.
                      this.colorKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Scrgb;
                  }
                  else if (reader.LocalName == "srgbClr") {
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.srgbClr = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor(subtree);
                      this.colorKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Srgb;
                  }
                  else if (reader.LocalName == "hslClr") {
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.hslClr = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor(subtree);
                      this.colorKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Hsl;
                  }
                  else if (reader.LocalName == "sysClr") {
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      // sysClr is read into a ColorTransformSet, and prstClr below into a
                      // ColorTransformsElement. The field type decides which copy method DeepCopy
                      // calls.
                      this.sysClr = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet(subtree);
                      this.colorKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Sys;
                  }
                  else if (reader.LocalName == "schemeClr") {
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.schemeClr = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor(subtree);
                      this.colorKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Scheme;
                  }
                  else if (reader.LocalName == "prstClr") {
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.prstClr = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement(subtree);
                      this.colorKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Preset;
                  }
              }
          }
  
          /// <summary>
          /// The three state hooks are empty here, so nothing is reset or prepared. The color
          /// fields and colorKind keep whatever the reading constructor or DeepCopy set.
          /// </summary>
          protected override void ResetState() {
          }
  
          protected override void InitializeState() {
          }
  
          protected override void ClearState() {
          }
  
          public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
              // Supplies the DrawingML main namespace and passes declareNamespaces unchanged to
              // WriteElementCore, which writes the element around WriteAttributes and
              // WriteChildren.
              this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
          }
  
          /// <summary>
          /// Calls through IElementWriter are forwarded to the public overrides, so an interface
          /// call and a direct call give the same output.
          /// </summary>
          void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag) {
              this.WriteElement(writer, name, context, flag);
          }
  
          public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              // Same as the overload above, but without the declareNamespaces flag.
              this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
          }
  
          void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              this.WriteElement(writer, name, context);
          }
  
          /// <summary>
          /// The choice element itself has no attributes. Any attributes belong to the chosen color
          /// element and are written by that child.
          /// </summary>
          public override void WriteAttributes(System.IO.TextWriter writer) {
          }
  
          void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer) {
              this.WriteAttributes(writer);
          }
  
          /// <summary>
          /// All six writers are called, but each returns at once unless colorKind matches its kind. At
          /// most one child element is emitted. The order of these calls does not change the
          /// output.
          /// </summary>
          public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              this.WriteScrgbColor(writer, context);
              this.WriteSrgbColor(writer, context);
              this.ChoiceList(writer, context);
              this.WriteSysColor(writer, context);
              this.WriteSchemeColor(writer, context);
              this.IElementWriter3(writer, context);
          }
  
          void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              this.WriteChildren(writer, context);
          }
  
          /// <summary>
          /// Writes the scrgbClr child only when colorKind marks it as the chosen kind. The newline is
          /// written even when scrgbClr is null, so an empty chosen field yields just a line break.
          /// </summary>
          public void WriteScrgbColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              // Example: with colorKind Srgb this check fails and the method returns at once.
              // WriteSrgbColor then writes a newline and the srgbClr element.
              if (this.colorKind != RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Scrgb) {
                  return;
              }
              // The newline comes before the child element, so the child starts on its own output
              // line.
              writer.Write("\n");
              if (this.scrgbClr != null) {
                  this.scrgbClr.Write(writer, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
              }
          }
  
          public void WriteSrgbColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              if (this.colorKind != RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Srgb) {
                  return;
              }
              writer.Write("\n");
              if (this.srgbClr != null) {
                  this.srgbClr.Write(writer, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
              }
          }
  
          public void ChoiceList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              // Writes the hslClr child when colorKind is Hsl, using the same newline-then-element
              // pattern as the other kinds.
              if (this.colorKind != RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Hsl) {
                  return;
              }
              writer.Write("\n");
              if (this.hslClr != null) {
                  this.hslClr.Write(writer, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
              }
          }
  
          public void WriteSysColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              if (this.colorKind != RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Sys) {
                  return;
              }
              writer.Write("\n");
              // The tag name is fixed per field here, so the written name follows the kind and not
              // the ColorTransformSet type of the field.
              if (this.sysClr != null) {
                  this.sysClr.Write(writer, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
              }
          }
  
          public void WriteSchemeColor(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              if (this.colorKind != RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Scheme) {
                  return;
              }
              writer.Write("\n");
              if (this.schemeClr != null) {
                  this.schemeClr.Write(writer, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
              }
          }
  
          /// <summary>
          /// Writes the prstClr child from prstClr when that is the chosen kind.
          /// </summary>
          public void IElementWriter3(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              if (this.colorKind != RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind.Preset) {
                  return;
              }
              // Like the other kinds, the newline is written before the null check on prstClr.
              writer.Write("\n");
              if (this.prstClr != null) {
                  this.prstClr.Write(writer, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
              }
          }
  
          /// <summary>
          /// Copies every color field, not only the chosen one, so fields left over from earlier
          /// siblings survive the copy. colorKind is copied as is, so the copy writes the same kind as
          /// the source. Null fields stay null.
          /// </summary>
          public RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6 DeepCopy() {
              RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6 copy = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6();
              // Each nested type is copied with its own method: CloneTyped, DeepCopy, DeepClone or
              // Clone. The null check keeps an unset field unset in the copy.
              copy.scrgbClr = ((this.scrgbClr == null) ? null : this.scrgbClr.CloneTyped());
              copy.srgbClr = ((this.srgbClr == null) ? null : this.srgbClr.DeepCopy());
              copy.hslClr = ((this.hslClr == null) ? null : this.hslClr.DeepCopy());
              copy.sysClr = ((this.sysClr == null) ? null : this.sysClr.DeepClone());
              copy.schemeClr = ((this.schemeClr == null) ? null : this.schemeClr.Clone());
              copy.prstClr = ((this.prstClr == null) ? null : this.prstClr.DeepCopy());
              // Example: a source that read srgbClr and then schemeClr has both fields set and
              // colorKind Scheme. The copy has the same, so it also writes only schemeClr.
              copy.colorKind = this.colorKind;
              return copy;
          }
  
          /// <summary>
          /// Both this ICopyable route and CloneElement below return the result of DeepCopy, so
          /// every copy path gives the same deep copy.
          /// </summary>
          ICopyable ICopyable.Copy() {
              return this.DeepCopy();
          }
  
          public override ElementBase CloneElement() {
              return this.DeepCopy();
          }
      }
  }
