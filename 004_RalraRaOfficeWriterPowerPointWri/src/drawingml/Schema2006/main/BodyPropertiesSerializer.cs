/*
 * Reads a DrawingML text body properties element from an XmlReader, keeps its attributes and child
 * elements in memory, writes them back as XML and makes deep copies. Each optional attribute has a
 * matching _specified flag that records whether it was present. WriteAttributes and CloneDeep read
 * these flags to decide what to emit or copy. The autofit children and the 3D-text children each
 * form a choice group, and one selector field per group records which child was read. The writers
 * emit only the child that the selector names. The constructor reads all attributes first, while
 * the reader is still on the start tag, and only then walks the child content.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization; 
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class BodyProperties : ElementBase
    {
        public BodyProperties()
        {

        }

        /// <summary>
        /// Parses the element at the reader's current position. Each attribute is read through
        /// GetAttribute with an empty namespace, which only works before the reader moves past the
        /// start tag, so the attribute blocks must stay ahead of the loop.
        /// </summary>
        public BodyProperties(System.Xml.XmlReader r) : base(r)
        {
            // Becomes true when ProcessElement has taken an element and r.Skip() has already moved
            // the reader to the following node. The next pass then skips its own Read, because a
            // second Read would step over a sibling element without looking at it.
            bool flag = false;

            // An attribute that is missing or has an empty value is treated as absent. For
            // example, upright="" leaves both upright and upright_specified unchanged.
            if (r.GetAttribute("upright", "") != null)
            {

                if (r.GetAttribute("upright", "").Length > 0)
                {

                    // The on/off text is turned into the stored value by OnOffConverter. The flag
                    // is set only after parsing returns, so if parsing throws, the attribute is
                    // not marked as present.
                    upright = OnOffConverter.Parse(r.GetAttribute("upright", ""));

                    this.upright_specified = true;
                }
            }

            if (r.GetAttribute("anchor", "") != null)
            {

                if (r.GetAttribute("anchor", "").Length > 0)
                {

                    // Enumerated attributes go through their type's FromString. anchor, vert,
                    // wrap, horzOverflow and vertOverflow all follow this same pattern.
                    anchor = TextAnchorType.FromString(r.GetAttribute("anchor", ""));

                    this.anchor_specified = true;
                }
            }

            if (r.GetAttribute("vert", "") != null)
            {

                if (r.GetAttribute("vert", "").Length > 0)
                {

                    vert = VerticalTextType.FromString(r.GetAttribute("vert", ""));

                    this.vert_specified = true;
                }
            }

            if (r.GetAttribute("wrap", "") != null)
            {

                if (r.GetAttribute("wrap", "").Length > 0)
                {

                    wrap = TextWrapType.FromString(r.GetAttribute("wrap", ""));

                    this.wrap_specified = true;
                }
            }

            if (r.GetAttribute("lIns", "") != null)
            {

                if (r.GetAttribute("lIns", "").Length > 0)
                {

                    // Convert.ToString with a string argument returns that same string. The inset
                    // is therefore kept as raw text with no numeric check, so lIns="91440" is
                    // stored as "91440" and written back exactly as it was read.
                    lIns = System.Convert.ToString(r.GetAttribute("lIns", ""), System.Globalization.CultureInfo.InvariantCulture);

                    this.lIns_specified = true;
                }
            }

            if (r.GetAttribute("tIns", "") != null)
            {

                if (r.GetAttribute("tIns", "").Length > 0)
                {

                    tIns = System.Convert.ToString(r.GetAttribute("tIns", ""), System.Globalization.CultureInfo.InvariantCulture);

                    this.tIns_specified = true;
                }
            }

            if (r.GetAttribute("rIns", "") != null)
            {

                if (r.GetAttribute("rIns", "").Length > 0)
                {

                    rIns = System.Convert.ToString(r.GetAttribute("rIns", ""), System.Globalization.CultureInfo.InvariantCulture);

                    this.rIns_specified = true;
                }
            }

            if (r.GetAttribute("bIns", "") != null)
            {

                if (r.GetAttribute("bIns", "").Length > 0)
                {

                    bIns = System.Convert.ToString(r.GetAttribute("bIns", ""), System.Globalization.CultureInfo.InvariantCulture);

                    this.bIns_specified = true;
                }
            }

            if (r.GetAttribute("numCol", "") != null)
            {

                if (r.GetAttribute("numCol", "").Length > 0)
                {

                    // Unlike the insets, numCol is converted to an Int32. Non-numeric text throws
                    // FormatException, and values outside the Int32 range throw OverflowException.
                    // For example, numCol="2" stores 2.
                    numCol = System.Convert.ToInt32(r.GetAttribute("numCol", ""), System.Globalization.CultureInfo.InvariantCulture);

                    this.numCol_specified = true;
                }
            }

            if (r.GetAttribute("spcCol", "") != null)
            {

                if (r.GetAttribute("spcCol", "").Length > 0)
                {

                    // spcCol is parsed the same way as numCol, so a value such as "457200" becomes
                    // the integer 457200.
                    spcCol = System.Convert.ToInt32(r.GetAttribute("spcCol", ""), System.Globalization.CultureInfo.InvariantCulture);

                    this.spcCol_specified = true;
                }
            }

            if (r.GetAttribute("rtlCol", "") != null)
            {

                if (r.GetAttribute("rtlCol", "").Length > 0)
                {

                    rtlCol = OnOffConverter.Parse(r.GetAttribute("rtlCol", ""));

                    this.rtlCol_specified = true;
                }
            }

            if (r.GetAttribute("fromWordArt", "") != null)
            {

                if (r.GetAttribute("fromWordArt", "").Length > 0)
                {

                    fromWordArt = OnOffConverter.Parse(r.GetAttribute("fromWordArt", ""));

                    this.fromWordArt_specified = true;
                }
            }

            if (r.GetAttribute("anchorCtr", "") != null)
            {

                if (r.GetAttribute("anchorCtr", "").Length > 0)
                {

                    anchorCtr = OnOffConverter.Parse(r.GetAttribute("anchorCtr", ""));

                    this.anchorCtr_specified = true;
                }
            }

            if (r.GetAttribute("horzOverflow", "") != null)
            {

                if (r.GetAttribute("horzOverflow", "").Length > 0)
                {

                    horzOverflow = HorizontalOverflowType.FromString(r.GetAttribute("horzOverflow", ""));

                    this.horzOverflow_specified = true;
                }
            }

            if (r.GetAttribute("vertOverflow", "") != null)
            {

                if (r.GetAttribute("vertOverflow", "").Length > 0)
                {

                    vertOverflow = VerticalOverflowType.FromString(r.GetAttribute("vertOverflow", ""));

                    this.vertOverflow_specified = true;
                }
            }

            if (r.GetAttribute("rot", "") != null)
            {

                if (r.GetAttribute("rot", "").Length > 0)
                {

                    // rot is parsed as an Int32 with the invariant culture. A value like
                    // "-5400000" keeps its sign, and a value beyond the Int32 range throws
                    // OverflowException.
                    rot = System.Convert.ToInt32(r.GetAttribute("rot", ""), System.Globalization.CultureInfo.InvariantCulture);

                    this.rot_specified = true;
                }
            }

            if (r.GetAttribute("spcFirstLastPara", "") != null)
            {

                if (r.GetAttribute("spcFirstLastPara", "").Length > 0)
                {

                    spcFirstLastPara = OnOffConverter.Parse(r.GetAttribute("spcFirstLastPara", ""));

                    this.spcFirstLastPara_specified = true;
                }
            }

            if (r.GetAttribute("forceAA", "") != null)
            {

                if (r.GetAttribute("forceAA", "").Length > 0)
                {

                    forceAA = OnOffConverter.Parse(r.GetAttribute("forceAA", ""));

                    this.forceAA_specified = true;
                }
            }

            if (r.GetAttribute("compatLnSpc", "") != null)
            {

                if (r.GetAttribute("compatLnSpc", "").Length > 0)
                {

                    compatLnSpc = OnOffConverter.Parse(r.GetAttribute("compatLnSpc", ""));

                    this.compatLnSpc_specified = true;
                }
            }

            // The loop continues until the reader reaches end of input, not just the end of this
            // element. It therefore consumes every node the reader exposes after the start tag.
            while (!(r.EOF))
            {

                // On a normal pass the reader advances here. After a skipped element it is already
                // on the next node, so the flag is cleared instead of reading again.
                if (!(flag))
                {

                    r.Read();

                }
                else
                {

                    flag = false;

                }

                // Only element nodes are examined. Text, whitespace, comments and end tags fall
                // through and are passed over on the next Read.
                if (r.NodeType == System.Xml.XmlNodeType.Element)
                {

                    // ProcessElement gets the first chance at every child element. When it returns
                    // true, the whole element is skipped and none of the name checks below run for
                    // it.
                    flag = ProcessElement(r);
                    if (flag)
                    {
                        r.Skip();
                        continue;
                    }

                    // Children are matched on LocalName alone, so a child with the same local name
                    // from another namespace is also read as a prstTxWarp.
                    if (r.LocalName == "prstTxWarp") {
                        // ReadSubtree gives the child a reader limited to that element. The extra
                        // Read positions it on the child's start tag, so the child constructor can
                        // read its attributes.
                        System.Xml.XmlReader oReader = r.ReadSubtree();
                        oReader.Read();
                        prstTxWarp = new PresetTextWarp(oReader);
                         continue;
                    }
                    

                    if (r.LocalName == "noAutofit") {
                        System.Xml.XmlReader oReader = r.ReadSubtree();
                        oReader.Read();
                        noAutofit = new NoAutofit(oReader);
                        // The selector records which autofit child was read. If several appear,
                        // the last one decides what is written. For example, noAutofit followed by
                        // normAutofit leaves both fields set, but the selector is normAutofit, so
                        // only normAutofit is written.
                        EG_TextAutofit_nested0 = AutofitKind.noAutofit;
                         continue;
                    }
                    

                    if (r.LocalName == "normAutofit") {
                        System.Xml.XmlReader oReader = r.ReadSubtree();
                        oReader.Read();
                        normAutofit = new NormAutofit(oReader);
                        // This sets the same selector as noAutofit and spAutoFit. All three share
                        // the single autofit choice.
                        EG_TextAutofit_nested0 = AutofitKind.normAutofit;
                         continue;
                    }
                    

                    if (r.LocalName == "spAutoFit") {
                        System.Xml.XmlReader oReader = r.ReadSubtree();
                        oReader.Read();
                        spAutoFit = new SpAutoFit(oReader);
                        EG_TextAutofit_nested0 = AutofitKind.spAutoFit;
                         continue;
                    }
                    

                    if (r.LocalName == "scene3d") {
                        System.Xml.XmlReader oReader = r.ReadSubtree();
                        oReader.Read();
                        // scene3d is not part of either choice group, so it sets no selector.
                        scene3d = new Scene3D(oReader);
                         continue;
                    }
                    

                    if (r.LocalName == "sp3d") {
                        System.Xml.XmlReader oReader = r.ReadSubtree();
                        oReader.Read();
                        sp3d = new Shape3D(oReader);
                        // sp3d and flatTx share one selector for the 3D-text choice. Whichever of
                        // the two appears last is the one that WriteChildren emits.
                        EG_Text3D_nested0 = ThreeDTextMode.sp3d;
                         continue;
                    }
                    

                    if (r.LocalName == "flatTx") {
                        System.Xml.XmlReader oReader = r.ReadSubtree();
                        oReader.Read();
                        flatTx = new FlatText(oReader);
                        EG_Text3D_nested0 = ThreeDTextMode.flatTx;
                         continue;
                    }
                    

                    if (r.LocalName == "extLst") {
                        System.Xml.XmlReader oReader = r.ReadSubtree();
                        oReader.Read();
                        // The extension list is stored like any other child. It has no selector
                        // and is written whenever it is not null.
                        extLst = new ExtensionList2(oReader);
                         continue;
                    }

                }

            }
        }

        /// <summary>
        /// Puts upright back to the parsed "false" value and clears the presence flags of every
        /// other attribute. The other attribute values and all child objects are left in place, but
        /// WriteAttributes and CloneDeep skip any value whose flag is false. upright_specified is
        /// left unchanged.
        /// </summary>
        protected override void ResetState()
        {
            upright = OnOffConverter.Parse("false");
            anchor_specified = false;
            horzOverflow_specified = false;
            vertOverflow_specified = false;
            vert_specified = false;
            lIns_specified = false;
            tIns_specified = false;
            rIns_specified = false;
            bIns_specified = false;
            wrap_specified = false;
            numCol_specified = false;
            spcCol_specified = false;
            rtlCol_specified = false;
            rot_specified = false;
            spcFirstLastPara_specified = false;
            fromWordArt_specified = false;
            anchorCtr_specified = false;
            forceAA_specified = false;
            compatLnSpc_specified = false;
        }

        /// <summary>
        /// Neither override does anything, because this element needs no extra setup or teardown
        /// beyond ResetState.
        /// </summary>
        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        /// <summary>
        /// Passes the DrawingML main namespace to the base writer, so callers only supply the node
        /// name.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string node, WriteContext m_aeiParent, bool bSubtree)
        {
            WriteElement(writer, node, "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent, bSubtree);
        }

        public override void WriteElement(System.IO.TextWriter writer, string node, WriteContext m_aeiParent)
        {
            WriteElement(writer, node, "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
        }

        /// <summary>
        /// Every attribute is written only when its flag is set, except upright. upright is also
        /// written when its value differs from the parsed "false", so a true value assigned without
        /// setting the flag still appears. Each attribute is written as a leading space followed by
        /// name="value", using WriteValue, in a fixed order that does not depend on the order in
        /// the input.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // Example: upright parsed as true with upright_specified false still produces the
            // upright attribute. upright equal to false with the flag false produces nothing.
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(upright, OnOffConverter.Parse("false"))) || upright_specified)
            {
                writer.Write(" upright=\"");
                WriteValue(writer, upright);
                writer.Write("\"");
            }

            if (rot_specified)
            {
                writer.Write(" rot=\"");
                WriteValue(writer, rot);
                writer.Write("\"");
            }

            if (spcFirstLastPara_specified)
            {
                writer.Write(" spcFirstLastPara=\"");
                WriteValue(writer, spcFirstLastPara);
                writer.Write("\"");
            }

            if (vertOverflow_specified)
            {
                writer.Write(" vertOverflow=\"");
                WriteValue(writer, vertOverflow);
                writer.Write("\"");
            }

            if (horzOverflow_specified)
            {
                writer.Write(" horzOverflow=\"");
                WriteValue(writer, horzOverflow);
                writer.Write("\"");
            }

            if (vert_specified)
            {
                writer.Write(" vert=\"");
                WriteValue(writer, vert);
                writer.Write("\"");
            }

            if (wrap_specified)
            {
                writer.Write(" wrap=\"");
                WriteValue(writer, wrap);
                writer.Write("\"");
            }

            if (lIns_specified)
            {
                writer.Write(" lIns=\"");
                WriteValue(writer, lIns);
                writer.Write("\"");
            }

            if (tIns_specified)
            {
                writer.Write(" tIns=\"");
                WriteValue(writer, tIns);
                writer.Write("\"");
            }

            if (rIns_specified)
            {
                writer.Write(" rIns=\"");
                WriteValue(writer, rIns);
                writer.Write("\"");
            }

            if (bIns_specified)
            {
                writer.Write(" bIns=\"");
                WriteValue(writer, bIns);
                writer.Write("\"");
            }

            if (numCol_specified)
            {
                writer.Write(" numCol=\"");
                WriteValue(writer, numCol);
                writer.Write("\"");
            }

            if (spcCol_specified)
            {
                writer.Write(" spcCol=\"");
                WriteValue(writer, spcCol);
                writer.Write("\"");
            }

            if (rtlCol_specified)
            {
                writer.Write(" rtlCol=\"");
                WriteValue(writer, rtlCol);
                writer.Write("\"");
            }

            if (fromWordArt_specified)
            {
                writer.Write(" fromWordArt=\"");
                WriteValue(writer, fromWordArt);
                writer.Write("\"");
            }

            if (anchor_specified)
            {
                writer.Write(" anchor=\"");
                WriteValue(writer, anchor);
                writer.Write("\"");
            }

            if (anchorCtr_specified)
            {
                writer.Write(" anchorCtr=\"");
                WriteValue(writer, anchorCtr);
                writer.Write("\"");
            }

            if (forceAA_specified)
            {
                writer.Write(" forceAA=\"");
                WriteValue(writer, forceAA);
                writer.Write("\"");
            }

            if (compatLnSpc_specified)
            {
                writer.Write(" compatLnSpc=\"");
                WriteValue(writer, compatLnSpc);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// Children are written in the fixed sequence prstTxWarp, autofit choice, scene3d, 3D-text
        /// choice, extLst. This matches the order the DrawingML schema requires for this element,
        /// whatever order the input used.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            WritePresetTextWarp(writer, m_aeiParent);
            WriteNoAutofit(writer, m_aeiParent);
            WriteNormAutofit(writer, m_aeiParent);
            WriteSpAutoFit(writer, m_aeiParent);
            WriteScene3d(writer, m_aeiParent);
            WriteShape3d(writer, m_aeiParent);
            WriteFlatText(writer, m_aeiParent);
            WriteExtensionList(writer, m_aeiParent);
        }

        public void WritePresetTextWarp(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            // The newline is written even when prstTxWarp is null. scene3d and extLst behave the
            // same way, so these three always add a line to the output.
            writer.Write("\n");
            if (prstTxWarp != null)
            {
                prstTxWarp.WriteNode(writer, "prstTxWarp", "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
            }
        }

        public void WriteNoAutofit(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            // Both the newline and the element are written only when the selector names noAutofit.
            // If the selector matches but the field is null, only the newline is written.
            if (EG_TextAutofit_nested0 == AutofitKind.noAutofit)
            {
                writer.Write("\n");
                if (noAutofit != null)
                {
                    noAutofit.WriteNode(writer, "noAutofit", "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
                }
            }
        }

        public void WriteNormAutofit(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            // A normAutofit object that was parsed is still left out if a later autofit child
            // changed the selector.
            if (EG_TextAutofit_nested0 == AutofitKind.normAutofit)
            {
                writer.Write("\n");
                if (normAutofit != null)
                {
                    normAutofit.WriteNode(writer, "normAutofit", "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
                }
            }
        }

        public void WriteSpAutoFit(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            // spAutoFit follows the same selector rule as the other two autofit writers. At most
            // one of the three produces an element.
            if (EG_TextAutofit_nested0 == AutofitKind.spAutoFit)
            {
                writer.Write("\n");
                if (spAutoFit != null)
                {
                    spAutoFit.WriteNode(writer, "spAutoFit", "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
                }
            }
        }

        public void WriteScene3d(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            writer.Write("\n");
            if (scene3d != null)
            {
                scene3d.WriteNode(writer, "scene3d", "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
            }
        }

        public void WriteShape3d(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            // sp3d is written only when the 3D-text selector names it, even if a flatTx object is
            // also present.
            if (EG_Text3D_nested0 == ThreeDTextMode.sp3d)
            {
                writer.Write("\n");
                if (sp3d != null)
                {
                    sp3d.WriteNode(writer, "sp3d", "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
                }
            }
        }

        public void WriteFlatText(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            // flatTx follows the same rule as sp3d, with the selector naming flatTx. At most one
            // of the two 3D-text children is written.
            if (EG_Text3D_nested0 == ThreeDTextMode.flatTx)
            {
                writer.Write("\n");
                if (flatTx != null)
                {
                    flatTx.WriteNode(writer, "flatTx", "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
                }
            }
        }

        public void WriteExtensionList(System.IO.TextWriter writer, WriteContext m_aeiParent)
        {
            // The extension list comes last in WriteChildren, which keeps it after all other
            // children in the output.
            writer.Write("\n");
            if (extLst != null)
            {
                extLst.WriteNode(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", m_aeiParent);
            }
        }

        /// <summary>
        /// Exposes CloneDeep through the base-class type, so callers holding an ElementBase get a
        /// full BodyProperties copy.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return CloneDeep();
        }

        /// <summary>
        /// upright and its flag are copied unconditionally. Every other attribute is copied only
        /// when its flag is set, so an unflagged value takes the new instance's default instead of
        /// the source value. The result still writes the same attributes as the source, because
        /// writing uses the same flags.
        /// </summary>
        public BodyProperties CloneDeep()
        {
            BodyProperties oFTP = new BodyProperties();
            oFTP.upright = this.upright;
            oFTP.upright_specified = this.upright_specified;

            if (this.rot_specified)
            {
                oFTP.rot_specified = true;
                oFTP.rot = this.rot;
            }

            if (this.spcFirstLastPara_specified)
            {
                oFTP.spcFirstLastPara_specified = true;
                oFTP.spcFirstLastPara = this.spcFirstLastPara;
            }

            if (this.vertOverflow_specified)
            {
                oFTP.vertOverflow_specified = true;
                oFTP.vertOverflow = this.vertOverflow;
            }

            if (this.horzOverflow_specified)
            {
                oFTP.horzOverflow_specified = true;
                oFTP.horzOverflow = this.horzOverflow;
            }

            if (this.vert_specified)
            {
                oFTP.vert_specified = true;
                oFTP.vert = this.vert;
            }

            if (this.wrap_specified)
            {
                oFTP.wrap_specified = true;
                oFTP.wrap = this.wrap;
            }

            if (this.lIns_specified)
            {
                oFTP.lIns_specified = true;
                oFTP.lIns = this.lIns;
            }

            if (this.tIns_specified)
            {
                oFTP.tIns_specified = true;
                oFTP.tIns = this.tIns;
            }

            if (this.rIns_specified)
            {
                oFTP.rIns_specified = true;
                oFTP.rIns = this.rIns;
            }

            if (this.bIns_specified)
            {
                oFTP.bIns_specified = true;
                oFTP.bIns = this.bIns;
            }

            if (this.numCol_specified)
            {
                oFTP.numCol_specified = true;
                oFTP.numCol = this.numCol;
            }

            if (this.spcCol_specified)
            {
                oFTP.spcCol_specified = true;
                oFTP.spcCol = this.spcCol;
            }

            if (this.rtlCol_specified)
            {
                oFTP.rtlCol_specified = true;
                oFTP.rtlCol = this.rtlCol;
            }

            if (this.fromWordArt_specified)
            {
                oFTP.fromWordArt_specified = true;
                oFTP.fromWordArt = this.fromWordArt;
            }

            if (this.anchor_specified)
            {
                oFTP.anchor_specified = true;
                oFTP.anchor = this.anchor;
            }

            if (this.anchorCtr_specified)
            {
                oFTP.anchorCtr_specified = true;
                oFTP.anchorCtr = this.anchorCtr;
            }

            if (this.forceAA_specified)
            {
                oFTP.forceAA_specified = true;
                oFTP.forceAA = this.forceAA;
            }

            if (this.compatLnSpc_specified)
            {
                oFTP.compatLnSpc_specified = true;
                oFTP.compatLnSpc = this.compatLnSpc;
            }

            // Each child is copied through its own copy method, and a null child stays null. The
            // copy shares no child objects with the source.
            oFTP.prstTxWarp = prstTxWarp == null ? null : prstTxWarp.Copy();
            oFTP.noAutofit = noAutofit == null ? null : noAutofit.Copy();
            oFTP.normAutofit = normAutofit == null ? null : normAutofit.Copy();
            oFTP.spAutoFit = spAutoFit == null ? null : spAutoFit.Copy();
            oFTP.scene3d = scene3d == null ? null : scene3d.Clone();
            oFTP.sp3d = sp3d == null ? null : sp3d.CloneShape();
            oFTP.flatTx = flatTx == null ? null : flatTx.Copy();
            oFTP.extLst = extLst == null ? null : extLst.Copy();
            // Copying both selectors makes the clone emit the same autofit and 3D-text choices as
            // the source. Without them, the copied child objects could be present but not written,
            // or a different one could be written.
            oFTP.EG_TextAutofit_nested0 = EG_TextAutofit_nested0;
            oFTP.EG_Text3D_nested0 = EG_Text3D_nested0;
            return oFTP;
        }

    }
}
