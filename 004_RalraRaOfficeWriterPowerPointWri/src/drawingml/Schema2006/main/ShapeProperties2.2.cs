/*
 * Reads, writes and copies DrawingML shape properties: an optional bwMode attribute, a transform,
 * one of six fill choices, one of two effect choices, a 3D scene and an extension list. The
 * XmlReader constructor stores each recognised child in its own field. It also records in fillKind
 * and effectKind which fill element and which effect element was read last. WriteChildren calls
 * the writers in a fixed order. Each fill writer and each effect writer emits output only when its
 * kind matches, so at most one fill and one effect are written even if several of those fields are
 * set. CopyProperties clones each child and carries both kind selectors over.
 */
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
  internal partial class ShapeProperties2 : ElementBase {
    /// <summary>
    /// Chooses which of the six fill fields is written. The constructor sets it as each fill
    /// element is read, so if the source has more than one fill child, the last one read is the one
    /// written.
    /// </summary>
    public enum FillKind {
      NoFill,
      SolidFill,
      GradientFill,
      BlipFill,
      PatternFill,
      GroupFill,
    }

    /// <summary>
    /// Chooses whether effectList or effectDag is written. As with fills, the last effect element
    /// read decides.
    /// </summary>
    public enum EffectKind {
      EffectList,
      EffectDag,
    }

    #region Generated Constructors

    public ShapeProperties2() {
    }

    public ShapeProperties2(XmlReader reader) : base(reader) {
      // A missing attribute gives null, and null?.Length > 0 evaluates to false. An empty string
      // has length 0. In both cases the flag is not set and the attribute is not copied or
      // written.
      var bwMode = reader.GetAttribute("bwMode", "");
      if (bwMode?.Length > 0) {
        blackWhiteMode = BlackWhiteMode.Parse(bwMode);
        hasBlackWhiteMode = true;
      }

      // As in the other element readers, skipped stops the loop from calling Read again after
      // reader.Skip has already moved the reader forward.
      var skipped = false;
      while (!reader.EOF) {
        if (!skipped) {
          reader.Read();
        }

        skipped = false;
        if (reader.NodeType != XmlNodeType.Element) {
          continue;
        }

        skipped = this.ProcessElement(reader);
        if (skipped) {
          reader.Skip();
        } else if (reader.LocalName == "xfrm") {
          var transformReader = reader.ReadSubtree();
          transformReader.Read();
          transform = new Transform2D2(transformReader);
        } else if (reader.LocalName == "noFill") {
          var noFillReader = reader.ReadSubtree();
          noFillReader.Read();
          noFill = new NoFill(noFillReader);
          // Setting fillKind next to the field makes this fill the one written. Any fill read
          // earlier stays in its own field but is no longer emitted.
          fillKind = FillKind.NoFill;
        } else if (reader.LocalName == "solidFill") {
          var solidFillReader = reader.ReadSubtree();
          solidFillReader.Read();
          solidFill = new ColorChoice3(solidFillReader);
          fillKind = FillKind.SolidFill;
        } else if (reader.LocalName == "gradFill") {
          var gradientFillReader = reader.ReadSubtree();
          gradientFillReader.Read();
          gradientFill = new GradientFillProperties(gradientFillReader);
          fillKind = FillKind.GradientFill;
        } else if (reader.LocalName == "blipFill") {
          var blipFillReader = reader.ReadSubtree();
          blipFillReader.Read();
          blipFill = new BlipFillProperties(blipFillReader);
          fillKind = FillKind.BlipFill;
        } else if (reader.LocalName == "pattFill") {
          var patternFillReader = reader.ReadSubtree();
          patternFillReader.Read();
          patternFill = new PatternFill(patternFillReader);
          fillKind = FillKind.PatternFill;
        } else if (reader.LocalName == "grpFill") {
          var groupFillReader = reader.ReadSubtree();
          groupFillReader.Read();
          groupFill = new GroupFill(groupFillReader);
          fillKind = FillKind.GroupFill;
        } else if (reader.LocalName == "effectLst") {
          var effectListReader = reader.ReadSubtree();
          effectListReader.Read();
          effectList = new EffectList(effectListReader);
          // The effect choice works like the fill choice: an earlier effectDag stays stored but is
          // not written once effectKind says EffectList.
          effectKind = EffectKind.EffectList;
        } else if (reader.LocalName == "effectDag") {
          var effectDagReader = reader.ReadSubtree();
          effectDagReader.Read();
          effectDag = new EffectContainer(effectDagReader);
          effectKind = EffectKind.EffectDag;
        } else if (reader.LocalName == "scene3d") {
          var sceneReader = reader.ReadSubtree();
          sceneReader.Read();
          scene3D = new Scene3D(sceneReader);
        } else if (reader.LocalName == "extLst") {
          var extensionReader = reader.ReadSubtree();
          extensionReader.Read();
          extensionList = new ExtensionList2(extensionReader);
        }
      }
    }

    #endregion

    #region Abstract Members

    protected override void ResetState() {
      // Only the attribute flag is cleared here; the child fields and both kind selectors are left
      // as they are.
      hasBlackWhiteMode = false;
    }

    protected override void InitializeState() {
    }

    protected override void ClearState() {
    }

    #endregion

    #region Forged Members

    public override void WriteElement(TextWriter writer, string name, WriteContext context, bool writeNamespace) {
      this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, writeNamespace);
    }

    public override void WriteElement(TextWriter writer, string name, WriteContext context) {
      this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    /// <summary>
    /// The attribute text starts with a space so that it follows the element name or an earlier
    /// attribute, and the value is put between double quotes.
    /// </summary>
    public override void WriteAttributes(TextWriter writer) {
      if (hasBlackWhiteMode) {
        writer.Write(" bwMode=\"");
        WriteValue(writer, blackWhiteMode);
        writer.Write("\"");
      }
    }

    /// <summary>
    /// The writer order fixes the element order in the output: the transform, then the chosen fill,
    /// the chosen effect, the scene and the extension list.
    /// </summary>
    public override void WriteChildren(TextWriter writer, WriteContext context) {
      this.WriteTransform(writer, context);
      this.WriteNoFill(writer, context);
      this.WriteSolidFill(writer, context);
      this.WriteGradientFill(writer, context);
      this.WriteBlipFill(writer, context);
      this.WritePatternFill(writer, context);
      this.WriteGroupFill(writer, context);
      this.WriteEffectList(writer, context);
      this.WriteEffectDag(writer, context);
      this.WriteScene3D(writer, context);
      this.WriteExtensionList(writer, context);
    }

    public void WriteTransform(TextWriter writer, WriteContext context) {
      // The transform, scene and extension list writers write their newline before the null check.
      // The fill and effect writers write theirs only after their kind check passes.
      writer.Write("\n");
      if (transform == null) return;
      transform.Write(writer, "xfrm", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteNoFill(TextWriter writer, WriteContext context) {
      // For example, a shape read with only a solidFill child has fillKind SolidFill. Of the six
      // fill writers, only WriteSolidFill then writes its newline and element.
      if (fillKind != FillKind.NoFill) return;
      writer.Write("\n");
      // If the kind matches but the field is null, only the newline is written.
      noFill?.Write(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteSolidFill(TextWriter writer, WriteContext context) {
      if (fillKind != FillKind.SolidFill) return;
      writer.Write("\n");
      solidFill?.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteGradientFill(TextWriter writer, WriteContext context) {
      if (fillKind != FillKind.GradientFill) return;
      writer.Write("\n");
      gradientFill?.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteBlipFill(TextWriter writer, WriteContext context) {
      if (fillKind != FillKind.BlipFill) return;
      writer.Write("\n");
      blipFill?.Write(writer, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WritePatternFill(TextWriter writer, WriteContext context) {
      if (fillKind != FillKind.PatternFill) return;
      writer.Write("\n");
      patternFill?.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteGroupFill(TextWriter writer, WriteContext context) {
      if (fillKind != FillKind.GroupFill) return;
      writer.Write("\n");
      groupFill?.Write(writer, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteEffectList(TextWriter writer, WriteContext context) {
      if (effectKind != EffectKind.EffectList) return;
      writer.Write("\n");
      effectList?.Write(writer, "effectLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteEffectDag(TextWriter writer, WriteContext context) {
      if (effectKind != EffectKind.EffectDag) return;
      writer.Write("\n");
      effectDag?.Write(writer, "effectDag", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteScene3D(TextWriter writer, WriteContext context) {
      // The newline is written even when scene3D is null, so the line break is there whether or
      // not the scene is written.
      writer.Write("\n");
      if (scene3D == null) return;
      scene3D.Write(writer, "scene3d", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteExtensionList(TextWriter writer, WriteContext context) {
      writer.Write("\n");
      if (extensionList == null) return;
      extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    /// <summary>
    /// Every child is cloned, including fill and effect fields that are not selected. Together with
    /// the copied fillKind and effectKind, this makes the copy write the same fill and effect as
    /// the source.
    /// </summary>
    public ShapeProperties2 CopyProperties() {
      var copy = new ShapeProperties2();
      // The flag and value are copied only when set, so a source without bwMode leaves the copy's
      // flag as the constructor left it.
      if (hasBlackWhiteMode) {
        copy.hasBlackWhiteMode = true;
        copy.blackWhiteMode = blackWhiteMode;
      }

      copy.transform = transform == null ? null : transform.CopyTransform();
      copy.noFill = noFill == null ? null : noFill.CloneNoFill();
      copy.solidFill = solidFill == null ? null : solidFill.CloneChoice();
      copy.gradientFill = gradientFill == null ? null : gradientFill.CloneProperties();
      copy.blipFill = blipFill == null ? null : blipFill.Duplicate();
      copy.patternFill = patternFill == null ? null : patternFill.ClonePattern();
      copy.groupFill = groupFill == null ? null : groupFill.CloneGroupFill();
      copy.effectList = effectList == null ? null : effectList.CopyEffectList();
      copy.effectDag = effectDag == null ? null : effectDag.Clone();
      copy.scene3D = scene3D == null ? null : scene3D.Clone();
      copy.extensionList = extensionList == null ? null : extensionList.CloneList();
      copy.fillKind = fillKind;
      copy.effectKind = effectKind;
      return copy;
    }

    public override ElementBase CloneElement() {
      return CopyProperties();
    }

    #endregion
  }
}
