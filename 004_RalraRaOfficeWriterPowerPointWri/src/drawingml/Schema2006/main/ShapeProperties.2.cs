/*
 * Reads a DrawingML shape-properties element from an XmlReader into typed child objects, writes it
 * back out as XML text, and copies it. The reading constructor takes the bwMode attribute, then
 * walks the reader and either hands each element to ProcessElement or builds the matching child
 * from a subtree reader. For the geometry, fill and effect groups it also records in geometryKind,
 * fillKind and effectKind which alternative it saw last. WriteChildren writes the children in a
 * fixed order, and each guarded writer checks its kind field, so only that alternative is written
 * per group. Duplicate copies the children and the kind fields, so the copy writes the same
 * alternatives.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
  internal partial class ShapeProperties : ElementBase {
    
    public ShapeProperties() {
    }
    
    /// <summary>
    /// Expects r positioned on the shape-properties start element: the attribute is read first,
    /// then the loop's first Read moves off that node into the content.
    /// </summary>
    public ShapeProperties(global::System.Xml.XmlReader r) : 
            base(r) {
      // GetAttribute with an empty namespace returns null when bwMode is absent. Both a missing
      // and an empty value leave bwModeSpecified false, so WriteAttributes writes no bwMode for
      // them.
      string attrVal = r.GetAttribute("bwMode", "");
      if ((attrVal != null)) {
        if ((attrVal.Length > 0)) {
            this.bwMode = BlackWhiteMode.Parse(attrVal);
            this.bwModeSpecified = true;
        }
      }
      global::System.Xml.XmlReader reader = r;
      // advanced is true only after Skip has already moved the reader to the next node. It stops
      // the next pass from calling Read, which would step past that node without looking at it.
      bool advanced = false;
      // When r is a subtree reader, as this class builds for each of its own children, EOF comes
      // at the end of this element and the loop stops there.
      while (!reader.EOF) {
        if (!advanced) {
          reader.Read();
        }
        advanced = false;
        // Text, whitespace and end tags are passed over; only start elements are matched.
        if (reader.NodeType != global::System.Xml.XmlNodeType.Element) {
          continue;
        }
        // The base class's ProcessElement gets each element first. When it returns true, the whole
        // element is skipped with Skip and none of the name checks below run for it.
        advanced = this.ProcessElement(reader);
        if (advanced) {
          reader.Skip();
          continue;
        }
        // Only the local name is compared and the namespace is not checked, so an element named,
        // for example, solidFill in any namespace takes that branch.
        string name = reader.LocalName;
        if (name == "xfrm") {
          // Every branch follows the same pattern. ReadSubtree bounds a reader to this one
          // element, and the Read positions it on the element's start, so the child constructor
          // starts in the same state this constructor did.
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.transform = new Transform2D(sub);
        }
        else if (name == "custGeom") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.customGeometry = new CustomGeometry(sub);
          // The geometry alternatives share geometryKind. With custGeom followed by prstGeom, both
          // objects are kept but the kind ends as Preset, so WriteChildren writes only prstGeom.
          this.geometryKind = ShapeProperties.GeometryKind.Custom;
        }
        else if (name == "prstGeom") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.presetGeometry = new PresetGeometry2(sub);
          this.geometryKind = ShapeProperties.GeometryKind.Preset;
        }
        else if (name == "noFill") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.noFill = new NoFill(sub);
          // The fill alternatives share fillKind, and a later fill element overrides the kind set
          // by an earlier one. Any earlier fill object stays stored but is no longer written.
          this.fillKind = ShapeProperties.FillKind.NoFill;
        }
        else if (name == "solidFill") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.solidFill = new ColorChoice3(sub);
          this.fillKind = ShapeProperties.FillKind.Solid;
        }
        else if (name == "gradFill") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.gradientFill = new GradientFillProperties(sub);
          this.fillKind = ShapeProperties.FillKind.Gradient;
        }
        else if (name == "blipFill") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.blipFill = new BlipFillProperties(sub);
          this.fillKind = ShapeProperties.FillKind.Blip;
        }
        else if (name == "pattFill") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.patternFill = new PatternFill(sub);
          this.fillKind = ShapeProperties.FillKind.Pattern;
        }
        else if (name == "grpFill") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.groupFill = new GroupFill(sub);
          this.fillKind = ShapeProperties.FillKind.Group;
        }
        else if (name == "ln") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          // ln has no kind field and is written whenever it is non-null.
          this.line = new LineProperties(sub);
        }
        else if (name == "effectLst") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.effectList = new EffectList(sub);
          // effectLst and effectDag share effectKind, and the last one read decides which of the
          // two is written.
          this.effectKind = ShapeProperties.EffectKind.List;
        }
        else if (name == "effectDag") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.effectDag = new EffectContainer(sub);
          this.effectKind = ShapeProperties.EffectKind.Dag;
        }
        else if (name == "scene3d") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.scene3D = new Scene3D(sub);
        }
        else if (name == "sp3d") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.shape3D = new Shape3D(sub);
        }
        else if (name == "extLst") {
          global::System.Xml.XmlReader sub = reader.ReadSubtree();
          sub.Read();
          this.extensionList = new ExtensionList2(sub);
        }
      }
    }
    
    /// <summary>
    /// Clears only the bwMode flag, so the attribute is omitted on write until it is set again; the
    /// child objects and kind fields are left as they are.
    /// </summary>
    protected override void ResetState() {
      this.bwModeSpecified = false;
    }
    
    protected override void InitializeState() {
    }
    
    protected override void ClearState() {
    }
    
    /// <summary>
    /// Returns the parsed xfrm child, or null when none was read.
    /// </summary>
    public Transform2D Transform {
      get {
        return this.transform;
      }
    }
    
    /// <summary>
    /// Passes the DrawingML main namespace as this element's own namespace to WriteElementCore,
    /// together with the caller's tag namespace and the includeNS flag.
    /// </summary>
    public override void WriteElement(global::System.IO.TextWriter w, global::System.String tagNS, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory, bool includeNS) {
      this.WriteElementCore(w, tagNS, "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory, includeNS);
    }
    
    public override void WriteElement(global::System.IO.TextWriter w, global::System.String namespaceURI, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      this.WriteElementCore(w, namespaceURI, "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
    }
    
    /// <summary>
    /// bwMode is written only when it was read or copied, and ElementBase.WriteValue formats the
    /// value.
    /// </summary>
    public override void WriteAttributes(global::System.IO.TextWriter w) {
      if (this.bwModeSpecified) {
        w.Write(" bwMode=\"");
        ElementBase.WriteValue(w, this.bwMode);
        w.Write("\"");
      }
    }
    
    /// <summary>
    /// The order of these calls fixes the order of the child elements in the output: transform,
    /// geometry, fill, line, effects, 3D, then extensions. Reordering them changes the XML that is
    /// written.
    /// </summary>
    public override void WriteChildren(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      this.WriteTransform(w, nsDirectory);
      this.WriteCustomGeometry(w, nsDirectory);
      this.WritePresetGeometry(w, nsDirectory);
      this.WriteNoFill(w, nsDirectory);
      this.WriteSolidFill(w, nsDirectory);
      this.WriteGradientFill(w, nsDirectory);
      this.WriteBlipFill(w, nsDirectory);
      this.WritePatternFill(w, nsDirectory);
      this.WriteGroupFill(w, nsDirectory);
      this.WriteLine(w, nsDirectory);
      this.WriteEffectList(w, nsDirectory);
      this.WriteEffectDag(w, nsDirectory);
      this.WriteScene3D(w, nsDirectory);
      this.WriteShape3D(w, nsDirectory);
      this.WriteExtensionList(w, nsDirectory);
    }
    
    /// <summary>
    /// The newline is written before the null check, so it appears even when there is no transform.
    /// WriteLine, WriteScene3D, WriteShape3D and WriteExtensionList behave the same way.
    /// </summary>
    public void WriteTransform(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      w.Write("\n");
      if ((this.transform != null)) {
        this.transform.Write(w, "xfrm", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
      }
    }
    
    /// <summary>
    /// Writes nothing unless Custom is the recorded geometry kind. If the kind matches but the
    /// object is null, only the newline is written. The other kind-guarded writers below follow
    /// this rule.
    /// </summary>
    public void WriteCustomGeometry(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.geometryKind == ShapeProperties.GeometryKind.Custom)) {
        w.Write("\n");
        if ((this.customGeometry != null)) {
          this.customGeometry.Write(w, "custGeom", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    public void WritePresetGeometry(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.geometryKind == ShapeProperties.GeometryKind.Preset)) {
        w.Write("\n");
        if ((this.presetGeometry != null)) {
          this.presetGeometry.Write(w, "prstGeom", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    /// <summary>
    /// This and the next five writers each test fillKind for their own value. Since fillKind holds
    /// a single value, at most one fill element is written per call to WriteChildren.
    /// </summary>
    public void WriteNoFill(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.fillKind == ShapeProperties.FillKind.NoFill)) {
        w.Write("\n");
        if ((this.noFill != null)) {
          this.noFill.Write(w, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    public void WriteSolidFill(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.fillKind == ShapeProperties.FillKind.Solid)) {
        w.Write("\n");
        if ((this.solidFill != null)) {
          this.solidFill.Write(w, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    public void WriteGradientFill(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.fillKind == ShapeProperties.FillKind.Gradient)) {
        w.Write("\n");
        if ((this.gradientFill != null)) {
          this.gradientFill.Write(w, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    public void WriteBlipFill(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.fillKind == ShapeProperties.FillKind.Blip)) {
        w.Write("\n");
        if ((this.blipFill != null)) {
          this.blipFill.Write(w, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    public void WritePatternFill(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.fillKind == ShapeProperties.FillKind.Pattern)) {
        w.Write("\n");
        if ((this.patternFill != null)) {
          this.patternFill.Write(w, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    public void WriteGroupFill(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.fillKind == ShapeProperties.FillKind.Group)) {
        w.Write("\n");
        if ((this.groupFill != null)) {
          this.groupFill.Write(w, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    /// <summary>
    /// The line is not tied to any kind field, so a non-null line is always written and a null one
    /// leaves only the newline.
    /// </summary>
    public void WriteLine(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      w.Write("\n");
      if ((this.line != null)) {
        this.line.Write(w, "ln", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
      }
    }
    
    /// <summary>
    /// effectLst and effectDag exclude each other through effectKind, in the same way as the fill
    /// writers.
    /// </summary>
    public void WriteEffectList(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.effectKind == ShapeProperties.EffectKind.List)) {
        w.Write("\n");
        if ((this.effectList != null)) {
          this.effectList.Write(w, "effectLst", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    public void WriteEffectDag(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      if ((this.effectKind == ShapeProperties.EffectKind.Dag)) {
        w.Write("\n");
        if ((this.effectDag != null)) {
          this.effectDag.Write(w, "effectDag", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
        }
      }
    }
    
    public void WriteScene3D(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      w.Write("\n");
      if ((this.scene3D != null)) {
        this.scene3D.Write(w, "scene3d", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
      }
    }
    
    public void WriteShape3D(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      w.Write("\n");
      if ((this.shape3D != null)) {
        this.shape3D.Write(w, "sp3d", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
      }
    }
    
    public void WriteExtensionList(global::System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsDirectory) {
      w.Write("\n");
      if ((this.extensionList != null)) {
        this.extensionList.Write(w, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", nsDirectory);
      }
    }
    
    /// <summary>
    /// Builds the copy with the parameterless constructor. The bwMode value is carried over only
    /// when it is flagged as specified.
    /// </summary>
    public ShapeProperties Duplicate() {
      ShapeProperties __o = new ShapeProperties();
      if (this.bwModeSpecified) {
        __o.bwModeSpecified = true;
        __o.bwMode = this.bwMode;
      }
      // Each non-null child is replaced by the result of its own type's copy method, whose name
      // differs by type. Null children stay null.
      __o.transform = (this.transform == null) ? null : this.transform.CopyTransform();
      __o.customGeometry = (this.customGeometry == null) ? null : this.customGeometry.Duplicate();
      __o.presetGeometry = (this.presetGeometry == null) ? null : this.presetGeometry.Duplicate();
      __o.noFill = (this.noFill == null) ? null : this.noFill.Duplicate();
      __o.solidFill = (this.solidFill == null) ? null : this.solidFill.CloneChoice();
      __o.gradientFill = (this.gradientFill == null) ? null : this.gradientFill.CloneProperties();
      __o.blipFill = (this.blipFill == null) ? null : this.blipFill.Duplicate();
      __o.patternFill = (this.patternFill == null) ? null : this.patternFill.Duplicate();
      __o.groupFill = (this.groupFill == null) ? null : this.groupFill.Duplicate();
      __o.line = (this.line == null) ? null : this.line.CreateCopy();
      __o.effectList = (this.effectList == null) ? null : this.effectList.CopyEffectList();
      __o.effectDag = (this.effectDag == null) ? null : this.effectDag.Clone();
      __o.scene3D = (this.scene3D == null) ? null : this.scene3D.Clone();
      __o.shape3D = (this.shape3D == null) ? null : this.shape3D.CloneShape();
      __o.extensionList = (this.extensionList == null) ? null : this.extensionList.Duplicate();
      // The kind fields are copied as well, so the copy's guarded writers select the same
      // alternatives as the source even when other alternative objects are set.
      __o.geometryKind = this.geometryKind;
      __o.fillKind = this.fillKind;
      __o.effectKind = this.effectKind;
      return __o;
    }
    
    /// <summary>
    /// Gives callers that hold an ElementBase the same copy that Duplicate makes.
    /// </summary>
    public override ElementBase CloneElement() {
      return this.Duplicate();
    }
  }
}
