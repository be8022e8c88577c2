/*
 * Parses and serializes a DrawingML 3-D shape element: four optional attributes (z, extrusion
 * height, contour width, preset material) plus bevel, color and extension-list children. The
 * reader constructor reads the attributes from the start tag first, then walks the content, giving
 * each known child a subtree reader. Each attribute has a companion Set flag that is recorded on
 * parse. WriteAttributes writes an attribute when its value differs from the default that
 * ResetState assigns, or when its flag is set. DeepCopy carries values, flags and copied children
 * into a new instance, and the explicit interface members forward to the ElementBase overrides.
 */
using System;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Globalization;
using A=RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class Shape3DProperties : ElementBase, IDeepCopyable, IElementWriter
    {

    public Shape3DProperties() {
    }

    public Shape3DProperties(global::System.Xml.XmlReader reader) : base(reader) {
        // Attributes are read before the loop's first Read, while the reader still sits on this
        // element's start tag. A missing or empty attribute leaves both the field and its flag
        // untouched.
        string value = reader.GetAttribute("z", "");
        if (value != null && value.Length > 0) {
            // z is kept as the raw string, because Convert.ToString on a string returns it
            // unchanged, so no numeric check happens here.
            zCoordinate = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            zCoordinateSet = true;
        }
        value = reader.GetAttribute("extrusionH", "");
        if (value != null && value.Length > 0) {
            // Non-integer text throws FormatException and values outside the Int64 range throw
            // OverflowException, which aborts construction of this element.
            extrusionHeight = System.Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
            extrusionHeightSet = true;
        }
        value = reader.GetAttribute("contourW", "");
        if (value != null && value.Length > 0) {
            contourWidth = System.Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
            contourWidthSet = true;
        }
        value = reader.GetAttribute("prstMaterial", "");
        if (value != null && value.Length > 0) {
            presetMaterial = PresetMaterialHelper.Parse(value);
            // presetMaterialSet records that the attribute was present, so an explicit default
            // value is still written back.
            presetMaterialSet = true;
        }

        // skipped is left true after reader.Skip(), which already advances to the next node, so no
        // extra Read jumps over a sibling.
        bool skipped = false;
        XmlReader readerCopy;
        while (!reader.EOF) {
            if (!skipped) {
                reader.Read();
            }
            skipped = false;
            if (reader.NodeType != XmlNodeType.Element) {
                continue;
            }
            // When ProcessElement returns true, the whole element and its content are skipped.
            skipped = this.ProcessElement(reader);
            if (skipped) {
                reader.Skip();
                continue;
            }

            // Unmatched names fall through without a skip, so the loop reads into their content.
            // Both bevel children share the ShapeGeometry type and both colors share ColorChoice2,
            // and a repeated name replaces the earlier object.
            switch (reader.LocalName) {
                case "bevelT":
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    bevelTop = new ShapeGeometry(readerCopy);
                    continue;
                case "bevelB":
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    bevelBottom = new ShapeGeometry(readerCopy);
                    continue;
                case "extrusionClr":
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    extrusionColor = new ColorChoice2(readerCopy);
                    continue;
                case "contourClr":
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    contourColor = new ColorChoice2(readerCopy);
                    continue;
                case "extLst":
                    readerCopy = reader.ReadSubtree();
                    readerCopy.Read();
                    extensionList = new ExtensionList2(readerCopy);
                    continue;
            }
        }
    }

    protected override void ResetState() {
        // These defaults are the baselines WriteAttributes compares against: "0", 0, 0 and the
        // helper's default material.
        zCoordinate = System.Convert.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        extrusionHeight = System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
        contourWidth = System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture);
        presetMaterial = PresetMaterialHelper.GetDefault();
    }

    protected override void InitializeState() {
    }

    protected override void ClearState() {
    }

    /// <summary>
    /// The setter changes zCoordinate but not zCoordinateSet. For example, setting z to "0" on an
    /// object whose z was never parsed leaves the attribute out of the output.
    /// </summary>
    public string z
    {
        get { return zCoordinate;}
        set { zCoordinate = value;}
    }

    public override void WriteElement(global::System.IO.TextWriter writer, string tagName, WriteContext context, bool declareNamespaces) {
        this.WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
    }

    public override void WriteElement(global::System.IO.TextWriter writer, string tagName, WriteContext context) {
        this.WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    /// <summary>
    /// Each attribute is emitted when it differs from its reset default or when it was present in
    /// the parsed input.
    /// </summary>
    public override void WriteAttributes(global::System.IO.TextWriter writer) {
        if (zCoordinate != System.Convert.ToString("0", System.Globalization.CultureInfo.InvariantCulture) || zCoordinateSet) {
            writer.Write(" z=\"");
            ElementBase.WriteValue(writer, zCoordinate);
            writer.Write("\"");
        }
        // Worked case: input extrusionH="0" parses to 0 with extrusionHeightSet true, so
        // extrusionH="0" is written back. With no extrusionH in the input and the default 0, the
        // attribute is omitted.
        if (extrusionHeight != System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture) || extrusionHeightSet) {
            writer.Write(" extrusionH=\"");
            ElementBase.WriteValue(writer, extrusionHeight);
            writer.Write("\"");
        }
        if (contourWidth != System.Convert.ToInt64("0", System.Globalization.CultureInfo.InvariantCulture) || contourWidthSet) {
            writer.Write(" contourW=\"");
            ElementBase.WriteValue(writer, contourWidth);
            writer.Write("\"");
        }
        // The material is compared through the helper rather than with !=, against the same
        // default ResetState assigns.
        if (PresetMaterialHelper.NotEqual(presetMaterial, PresetMaterialHelper.GetDefault()) || presetMaterialSet) {
            writer.Write(" prstMaterial=\"");
            ElementBase.WriteValue(writer, presetMaterial);
            writer.Write("\"");
        }
    }

    /// <summary>
    /// The explicit interface implementations route IElementWriter calls to the virtual overrides,
    /// so both entry points produce the same output.
    /// </summary>
    void IElementWriter.WriteAttributes(global::System.IO.TextWriter i) {
        ((ElementBase)this).WriteAttributes(i);
    }

    /// <summary>
    /// Children are written in the schema's sequence order: bevelT, bevelB, extrusionClr,
    /// contourClr, extLst.
    /// </summary>
    public override void WriteChildren(global::System.IO.TextWriter writer, WriteContext context) {
        this.WriteBevelTop(writer, context);
        this.WriteBevelBottom(writer, context);
        this.WriteExtrusionColor(writer, context);
        this.WriteContourColor(writer, context);
        this.WriteExtensionList(writer, context);
    }

    void IElementWriter.WriteChildren(global::System.IO.TextWriter i, WriteContext context) {
        ((ElementBase)this).WriteChildren(i, context);
    }

    public void WriteBevelTop(global::System.IO.TextWriter H, WriteContext context) {
        // A newline is written before each child slot even when that child is null.
        H.Write("\n");
        if (bevelTop != null) {
            bevelTop.Write(H, "bevelT", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }

    public void WriteBevelBottom(global::System.IO.TextWriter H, WriteContext context) {
        H.Write("\n");
        if (bevelBottom != null) {
            bevelBottom.Write(H, "bevelB", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }

    public void WriteExtrusionColor(global::System.IO.TextWriter H, WriteContext context) {
        H.Write("\n");
        if (extrusionColor != null) {
            extrusionColor.Write(H, "extrusionClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }

    public void WriteContourColor(global::System.IO.TextWriter H, WriteContext context) {
        H.Write("\n");
        if (contourColor != null) {
            contourColor.Write(H, "contourClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }

    public void WriteExtensionList(global::System.IO.TextWriter H, WriteContext context) {
        H.Write("\n");
        if (extensionList != null) {
            extensionList.Write(H, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
    }

        /// <summary>
        /// The Set flags are copied together with the values, so the copy writes exactly the same
        /// attributes as the source. Null children stay null, and the others are copied with their
        /// own methods.
        /// </summary>
        public Shape3DProperties DeepCopy() {
            Shape3DProperties local = new Shape3DProperties();
            local.zCoordinate = zCoordinate;
            local.zCoordinateSet = zCoordinateSet;
            local.extrusionHeight = extrusionHeight;
            local.extrusionHeightSet = extrusionHeightSet;
            local.contourWidth = contourWidth;
            local.contourWidthSet = contourWidthSet;
            local.presetMaterial = presetMaterial;
            local.presetMaterialSet = presetMaterialSet;
            local.bevelTop = (bevelTop == null ? null : bevelTop.CopyShapeGeometry());
            local.bevelBottom = (bevelBottom == null ? null : bevelBottom.CopyShapeGeometry());
            local.extrusionColor = (extrusionColor == null ? null : extrusionColor.Duplicate());
            local.contourColor = (contourColor == null ? null : contourColor.Duplicate());
            local.extensionList = (extensionList == null ? null : extensionList.Clone());
            return local;
        }

        /// <summary>
        /// IDeepCopyable callers and CloneElement both end in DeepCopy, so every clone path yields
        /// the same result.
        /// </summary>
        IDeepCopyable IDeepCopyable.Clone() {
            return this.DeepCopy();
        }

        public override ElementBase CloneElement() {
            return this.DeepCopy();
        }
    }
}
