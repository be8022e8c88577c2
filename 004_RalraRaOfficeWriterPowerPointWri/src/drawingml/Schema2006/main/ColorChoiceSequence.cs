  /*
   * Holds an ordered run of DrawingML color elements of any of six kinds and writes them back in
   * the order they were read. All items live in one shared colorChoices list. Six typed ChoiceList
   * objects, one per kind, add into that list, which is how reading keeps document order across
   * kinds. ClearState builds the list and typed lists and registers each kind's type with its
   * element name under EG_ColorChoice. WriteChoices looks up those names from each item's runtime
   * type, and DeepCopy clones each item into a new sequence in the same order.
   */
  namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
  using System.Collections.Generic;
  using System.IO;
  using System.Xml;
  
  internal partial class ColorChoiceSequence :ElementBase, ICopyable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
          /// <summary>
          /// Creates an empty sequence. DeepCopy adds its copied colors to this instance's colorChoices
          /// list.
          /// </summary>
          public ColorChoiceSequence() {
          }
  
          /// <summary>
          /// Reads color elements in document order, and each recognized one is parsed and added
          /// through the typed list for its kind. Elements taken by ProcessElement are skipped
          /// whole.
          /// </summary>
          public ColorChoiceSequence(System.Xml.XmlReader reader) : base(reader) {
              // positioned marks that Skip has already left the reader on the next node. Without
              // this flag, an extra Read would step over that node.
              bool positioned = false;
              while (reader.EOF == false) {
                  if (positioned == false) {
                      reader.Read();
                  }
                  positioned = false;
                  // Only element start nodes are handled. End tags, text and whitespace are passed
                  // by.
                  if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                      continue;
                  }
                  // A true result from ProcessElement means it took the element, and Skip moves to
                  // the next sibling without reading its content here.
                  positioned = this.ProcessElement(reader);
                  if (positioned) {
                      reader.Skip();
                      continue;
                  }
                  // An element name that matches none of the branches below gets no Skip, so the
                  // next Read descends into its children.
                  System.Xml.XmlReader subtree;
                  if (reader.LocalName == "scrgbClr") {
                      // Each typed list is created on demand only if still null, and is bound to
                      // colorChoices. Adding through any typed list puts the item into the one shared colorChoices
                      // list. That keeps document order across kinds, for example srgbClr,
                      // schemeClr, srgbClr stays in that order.
                      if (this.scrgbClrList == null) {
                          this.scrgbClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
                      }
                      // The subtree reader is limited to this element, and its first Read moves it
                      // onto the start tag that the SrgbColor2 constructor expects.
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.scrgbClrList.Add(new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2(subtree));
                  }
                  else if (reader.LocalName == "srgbClr") {
                      // A typed list that already exists is reused, so several srgbClr elements
                      // all go through one list object into colorChoices.
                      if (this.srgbClrList == null) {
                          this.srgbClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
                      }
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.srgbClrList.Add(new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor(subtree));
                  }
                  else if (reader.LocalName == "hslClr") {
                      if (this.hslClrList == null) {
                          this.hslClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
                      }
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.hslClrList.Add(new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor(subtree));
                  }
                  else if (reader.LocalName == "sysClr") {
                      if (this.sysClrList == null) {
                          // sysClr items are parsed as ColorTransformSet. That type is registered
                          // with the sysClr name in ClearState, so they are written back under the
                          // same name.
                          this.sysClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
                      }
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.sysClrList.Add(new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet(subtree));
                  }
                  else if (reader.LocalName == "schemeClr") {
                      if (this.schemeClrList == null) {
                          this.schemeClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
                      }
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.schemeClrList.Add(new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor(subtree));
                  }
                  else if (reader.LocalName == "prstClr") {
                      if (this.prstClrList == null) {
                          // prstClr items are held as ColorTransformsElement, matching the type
                          // registered for prstClr in ClearState.
                          this.prstClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
                      }
                      subtree = reader.ReadSubtree();
                      subtree.Read();
                      this.prstClrList.Add(new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement(subtree));
                  }
              }
          }
  
          /// <summary>
          /// Empty hooks; the lists are built in ClearState and filled by the reading constructor
          /// or DeepCopy.
          /// </summary>
          protected override void ResetState() {
          }
  
          protected override void InitializeState() {
          }
  
          /// <summary>
          /// Creates the shared colorChoices list first, then binds one typed list per color kind to it.
          /// Each call that follows pairs an element name with its type under EG_ColorChoice.
          /// WriteChoices uses that pairing to find the element name from each item's runtime type.
          /// </summary>
          protected override void ClearState() {
              // Must be created first, because each ChoiceList below receives this list instance.
              // A list created afterwards would not be the one the typed lists add into.
              this.colorChoices = new System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>();
              this.scrgbClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
              // The name given here is what WriteChoices emits for any SrgbColor2 item. Changing
              // the string changes the written tag.
              this.RegisterChoice("EG_ColorChoice", typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2), "scrgbClr");
              this.srgbClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
              this.RegisterChoice("EG_ColorChoice", typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor), "srgbClr");
              this.hslClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
              this.RegisterChoice("EG_ColorChoice", typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor), "hslClr");
              this.sysClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
              this.RegisterChoice("EG_ColorChoice", typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet), "sysClr");
              this.schemeClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
              this.RegisterChoice("EG_ColorChoice", typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor), "schemeClr");
              this.prstClrList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement, RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice>(this.colorChoices);
              this.RegisterChoice("EG_ColorChoice", typeof(RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement), "prstClr");
          }
  
          public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
              // Supplies the DrawingML main namespace and forwards declareNamespaces unchanged to
              // WriteElementCore.
              this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
          }
  
          /// <summary>
          /// Calls through IElementWriter are forwarded to the public overrides, so both routes
          /// write the same output.
          /// </summary>
          void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag) {
              this.WriteElement(writer, name, context, flag);
          }
  
          public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
          }
  
          void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              this.WriteElement(writer, name, context);
          }
  
          /// <summary>
          /// The sequence itself has no attributes. Each color item writes its own attributes when
          /// it is written.
          /// </summary>
          public override void WriteAttributes(System.IO.TextWriter writer) {
          }
  
          void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer) {
              this.WriteAttributes(writer);
          }
  
          public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              // The children are only the color items, and WriteChoices writes all of them.
              this.WriteChoices(writer, context);
          }
  
          void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              this.WriteChildren(writer, context);
          }
  
          /// <summary>
          /// Writes every item of colorChoices in stored order. Nothing is written when colorChoices is null. An
          /// empty list writes nothing either.
          /// </summary>
          public void WriteChoices(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
              if (this.colorChoices == null) {
                  return;
              }
              foreach (RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice choice in this.colorChoices) {
                  // A newline is written for every entry, even a null one. Example: three entries
                  // with a null in the middle give three newlines and two elements.
                  writer.Write("\n");
                  if (choice != null) {
                      // The element name comes from the EG_ColorChoice registration for the item's
                      // runtime type. A type added to colorChoices without a registration in
                      // RegisterChoices has no mapped name here.
                      choice.Write(writer, this.GetElementName("EG_ColorChoice", choice.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                  }
              }
          }
  
          /// <summary>
          /// Copies each item of colorChoices into the new instance in the same order. The copies go
          /// straight into the shared list, so the output order matches the source.
          /// </summary>
          public RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoiceSequence DeepCopy() {
              // The loop adds straight into copy.colorChoices, so that list must already exist on
              // the new instance.
              RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoiceSequence copy = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoiceSequence();
              foreach (RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice choice in this.colorChoices) {
                  // Items go into colorChoices directly, not through the typed lists. The copy's
                  // output order therefore comes from this list alone.
                  copy.colorChoices.Add((RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IColorChoice)choice.Clone());
              }
              return copy;
          }
  
          /// <summary>
          /// The ICopyable route and CloneElement below both return the result of DeepCopy, so
          /// every copy path gives the same result.
          /// </summary>
          ICopyable ICopyable.Copy() {
              return this.DeepCopy();
          }
  
          public override ElementBase CloneElement() {
              return this.DeepCopy();
          }
      }
  }
