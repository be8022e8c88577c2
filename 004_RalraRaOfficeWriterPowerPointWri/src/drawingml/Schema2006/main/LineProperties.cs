/*
 * Reads a DrawingML line-properties element from an XmlReader into fields, writes it back out as
 * XML text, and makes deep copies of it. The four attributes (w, cap, cmpd, algn) each have a
 * has-flag, so only attributes that were present, or set on a copy, are written back. Child
 * elements fall into three either-or groups (fill, dash, join), and the fillType, dashType and
 * joinType fields record which member of each group is current. A later element of the same group
 * overwrites that field, so only the last one read is written, even though earlier objects stay
 * assigned. The head end, tail end and extension list sit outside these groups and are written
 * whenever they are non-null.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using LineEnd = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.LineEndProperties;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class LineProperties : ElementBase, ICloneableElement, IElementWriter
    {
        /// <summary>
        /// DeepCopy uses this constructor to get an empty instance, then fills in only what the
        /// source has.
        /// </summary>
        public LineProperties()
            : base()
        {
        }

        /// <summary>
        /// The base constructor runs first. The attributes are read before the child loop because
        /// Read moves the reader off the start tag, after which GetAttribute no longer sees this
        /// element's attributes.
        /// </summary>
        public LineProperties(XmlReader reader)
            : base(reader)
        {
            // The empty namespace argument selects the unqualified attribute. GetAttribute returns
            // null when the attribute is absent, and an empty value is treated the same way, so
            // hasWidth stays false and no w attribute is written.
            string temp = reader.GetAttribute("w", "");
            if (temp != null && temp.Length > 0)
            {
                // Parsing uses the invariant culture, so "12700" becomes 12700 whatever the thread
                // culture is. Text that is not an integer, or lies outside the Int32 range, throws
                // out of the constructor.
                width = Convert.ToInt32(temp, CultureInfo.InvariantCulture);
                hasWidth = true;
            }

            // cap, cmpd and algn follow the same pattern as w. The has-flag is what lets
            // WriteAttributes tell an absent attribute apart from one whose enum value happens to
            // be the default.
            temp = reader.GetAttribute("cap", "");
            if (temp != null && temp.Length > 0)
            {
                cap = LineCapConverter.Parse(temp);
                hasCap = true;
            }

            temp = reader.GetAttribute("cmpd", "");
            if (temp != null && temp.Length > 0)
            {
                compound = CompoundLineConverter.Parse(temp);
                hasCompound = true;
            }

            temp = reader.GetAttribute("algn", "");
            if (temp != null && temp.Length > 0)
            {
                alignment = PenAlignmentConverter.Parse(temp);
                hasAlignment = true;
            }

            // reader.Skip() already leaves the reader on the next sibling node, so the following
            // pass must not call Read again. If it did, that sibling would be passed over unseen.
            bool was_skipped = false;
            // The loop runs until EOF rather than stopping at an end tag. With a subtree reader,
            // like the ones this constructor builds for its own children, EOF marks the end of
            // this element.
            while (!reader.EOF)
            {
                if (!was_skipped)
                    reader.Read();
                was_skipped = false;

                // Text, whitespace, comments and end tags are passed over, and only element nodes
                // are matched.
                if (reader.NodeType != XmlNodeType.Element)
                    continue;

                // When ProcessElement returns true, the element's whole subtree is skipped and
                // never reaches the switch below.
                was_skipped = ProcessElement(reader);
                if (was_skipped)
                {
                    reader.Skip();
                    continue;
                }

                // Matching uses the local name only, with no namespace check. Names with no case
                // here are ignored, and the next Read steps into their content.
                switch (reader.LocalName)
                {
                    case "noFill":
                    {
                        // ReadSubtree gives a reader bounded to this one element, and the extra
                        // Read puts it on the element's start tag, so each child constructor
                        // begins positioned on its own element.
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        noFill = new IgnoredElement(subtree_reader);
                        // Setting fillType makes this the fill that is written. For example,
                        // solidFill followed by gradFill leaves both objects assigned, but only
                        // gradFill is written.
                        fillType = FillType.NoFill;
                        break;
                    }
                    case "solidFill":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        solidFill = new ColorChoice(subtree_reader);
                        fillType = FillType.SolidFill;
                        break;
                    }
                    case "gradFill":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        gradientFill = new GradientFill(subtree_reader);
                        fillType = FillType.GradientFill;
                        break;
                    }
                    case "pattFill":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        patternFill = new PatternFill(subtree_reader);
                        fillType = FillType.PatternFill;
                        break;
                    }
                    // prstDash and custDash form the dash group, and dashType keeps whichever of
                    // the two came last.
                    case "prstDash":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        presetDash = new BoolValueElement(subtree_reader);
                        dashType = DashType.PresetDash;
                        break;
                    }
                    case "custDash":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        customDash = new DataSetList(subtree_reader);
                        dashType = DashType.CustomDash;
                        break;
                    }
                    // round, bevel and miter form the join group, and joinType keeps whichever of
                    // the three came last.
                    case "round":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        roundJoin = new EmptyElementParser(subtree_reader);
                        joinType = JoinType.Round;
                        break;
                    }
                    case "bevel":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        bevelJoin = new ChildElementsParser(subtree_reader);
                        joinType = JoinType.Bevel;
                        break;
                    }
                    case "miter":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        miterJoin = new LimitAttributeParser(subtree_reader);
                        joinType = JoinType.Miter;
                        break;
                    }
                    // headEnd, tailEnd and extLst belong to no group. A repeated element replaces
                    // the earlier object.
                    case "headEnd":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        headEnd = new LineEnd(subtree_reader);
                        break;
                    }
                    case "tailEnd":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        tailEnd = new LineEnd(subtree_reader);
                        break;
                    }
                    case "extLst":
                    {
                        XmlReader subtree_reader = reader.ReadSubtree();
                        subtree_reader.Read();
                        extensionList = new ExtensionList2(subtree_reader);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the four attribute presence flags are cleared here. The child objects and the fill,
        /// dash and join selectors are left as they are, so the attributes are omitted on the next
        /// write.
        /// </summary>
        protected override void ResetState()
        {
            hasWidth = false;
            hasCap = false;
            hasCompound = false;
            hasAlignment = false;
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        /// <summary>
        /// Both overloads pass the DrawingML main namespace to WriteElementCore. This one also
        /// forwards declareNamespaces.
        /// </summary>
        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        /// <summary>
        /// The order is fixed: w, cap, cmpd, algn. Each attribute is written as a leading space,
        /// the name, and a quoted value produced by WriteValue from the boxed field. With only
        /// hasWidth set and width 12700, just the w attribute is emitted.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
            if (hasWidth)
            {
                writer.Write(@" w=""");
                WriteValue(writer, (object)width);
                writer.Write(@"""");
            }

            if (hasCap)
            {
                writer.Write(@" cap=""");
                WriteValue(writer, (object)cap);
                writer.Write(@"""");
            }

            if (hasCompound)
            {
                writer.Write(@" cmpd=""");
                WriteValue(writer, (object)compound);
                writer.Write(@"""");
            }

            if (hasAlignment)
            {
                writer.Write(@" algn=""");
                WriteValue(writer, (object)alignment);
                writer.Write(@"""");
            }
        }

        /// <summary>
        /// The explicit interface member forwards to the public override, so callers using
        /// IElementWriter get the same output.
        /// </summary>
        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            this.WriteAttributes(writer);
        }

        /// <summary>
        /// Children come out in a fixed order: fill, dash, join, head end, tail end, extension
        /// list. Each fill, dash and join writer checks its selector, so at most one member of each
        /// group reaches the output.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            WriteNoFill(writer, context);
            WriteSolidFill(writer, context);
            WriteGradientFill(writer, context);
            WritePatternFill(writer, context);
            WritePresetDash(writer, context);
            WriteCustomDash(writer, context);
            WriteRoundJoin(writer, context);
            WriteBevelJoin(writer, context);
            WriteMiterJoin(writer, context);
            WriteHeadEnd(writer, context);
            WriteTailEnd(writer, context);
            WriteExtensionList(writer, context);
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            this.WriteChildren(writer, context);
        }

        public void WriteNoFill(TextWriter writer, WriteContext context)
        {
            if (fillType != FillType.NoFill)
                return;
            // The newline is written before the null check. If fillType is NoFill but noFill is
            // null, a bare line break is still emitted.
            writer.Write("\n");
            if (noFill != null)
                noFill.Write(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteSolidFill(TextWriter writer, WriteContext context)
        {
            if (fillType != FillType.SolidFill)
                return;
            writer.Write("\n");
            if (solidFill != null)
                solidFill.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteGradientFill(TextWriter writer, WriteContext context)
        {
            if (fillType != FillType.GradientFill)
                return;
            writer.Write("\n");
            if (gradientFill != null)
                gradientFill.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WritePatternFill(TextWriter writer, WriteContext context)
        {
            if (fillType != FillType.PatternFill)
                return;
            writer.Write("\n");
            if (patternFill != null)
                patternFill.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WritePresetDash(TextWriter writer, WriteContext context)
        {
            if (dashType != DashType.PresetDash)
                return;
            writer.Write("\n");
            if (presetDash != null)
                presetDash.Write(writer, "prstDash", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteCustomDash(TextWriter writer, WriteContext context)
        {
            if (dashType != DashType.CustomDash)
                return;
            writer.Write("\n");
            if (customDash != null)
                customDash.Write(writer, "custDash", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteRoundJoin(TextWriter writer, WriteContext context)
        {
            if (joinType != JoinType.Round)
                return;
            writer.Write("\n");
            if (roundJoin != null)
                roundJoin.Write(writer, "round", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteBevelJoin(TextWriter writer, WriteContext context)
        {
            if (joinType != JoinType.Bevel)
                return;
            writer.Write("\n");
            if (bevelJoin != null)
                bevelJoin.Write(writer, "bevel", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteMiterJoin(TextWriter writer, WriteContext context)
        {
            if (joinType != JoinType.Miter)
                return;
            writer.Write("\n");
            if (miterJoin != null)
                miterJoin.Write(writer, "miter", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteHeadEnd(TextWriter writer, WriteContext context)
        {
            // Unlike the grouped writers, this one has no selector check. Its newline, like those
            // from WriteTailEnd and WriteExtensionList, is written even when the field is null, so
            // every write produces at least these three line breaks among the children.
            writer.Write("\n");
            if (headEnd != null)
                headEnd.Write(writer, "headEnd", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteTailEnd(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (tailEnd != null)
                tailEnd.Write(writer, "tailEnd", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteExtensionList(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (extensionList != null)
                extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        /// <summary>
        /// Attribute values are copied only when their flag is set, which leaves the copy's flags
        /// and fields unset otherwise. Each child is copied through its own type's method (Copy,
        /// DeepCopy, Clone, CloneBoolValue or CreateNew), so how deep each copy goes depends on
        /// that type, and a null child stays null.
        /// </summary>
        public LineProperties DeepCopy()
        {
            LineProperties copy;
            copy = new LineProperties();
            if (hasWidth)
            {
                copy.hasWidth = true;
                copy.width = width;
            }
            if (hasCap)
            {
                copy.hasCap = true;
                copy.cap = cap;
            }
            if (hasCompound)
            {
                copy.hasCompound = true;
                copy.compound = compound;
            }
            if (hasAlignment)
            {
                copy.hasAlignment = true;
                copy.alignment = alignment;
            }
            // Every child object is copied, including fills, dashes or joins that their selector
            // does not choose. The copy therefore writes the same output as the original.
            copy.noFill = noFill == null ? null : noFill.Copy();
            copy.solidFill = solidFill == null ? null : solidFill.DeepCopy();
            copy.gradientFill = gradientFill == null ? null : gradientFill.DeepCopy();
            copy.patternFill = patternFill == null ? null : patternFill.Clone();
            copy.presetDash = presetDash == null ? null : presetDash.CloneBoolValue();
            copy.customDash = customDash == null ? null : customDash.Clone();
            copy.roundJoin = roundJoin == null ? null : roundJoin.Clone();
            copy.bevelJoin = bevelJoin == null ? null : bevelJoin.CreateNew();
            copy.miterJoin = miterJoin == null ? null : miterJoin.Clone();
            copy.headEnd = headEnd == null ? null : headEnd.Clone();
            copy.tailEnd = tailEnd == null ? null : tailEnd.Clone();
            copy.extensionList = extensionList == null ? null : extensionList.Clone();
            // The three selectors are copied unconditionally, so the copy writes the same fill,
            // dash and join members as the source.
            copy.fillType = fillType;
            copy.dashType = dashType;
            copy.joinType = joinType;
            return copy;
        }

        /// <summary>
        /// Both cloning entry points, this interface member and CloneElement below, return the
        /// result of DeepCopy.
        /// </summary>
        ICloneableElement ICloneableElement.Clone()
        {
            return DeepCopy();
        }

        public override ElementBase CloneElement()
        {
            return DeepCopy();
        }
    }
}
