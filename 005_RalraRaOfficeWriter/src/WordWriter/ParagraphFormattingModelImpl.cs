/*
 * Exposes the paragraph property record inherited from PAPAbstractType through the
 * ParagraphFormattingModel and AbsolutePositioning interfaces. The sbyte flags become bools, some
 * of them inverted, and raw codes become typed values through findByValue. Measurements are
 * clamped to fixed ranges before they are stored, and line spacing is packed into the Lspd
 * descriptor by the sign and size of its line value plus a multiple flag. The constructor sets
 * defaults and allocates the border, shading and drop-cap objects, which the getters return by
 * reference. Clone deep-copies most of those objects, SafeProps wraps Clone, and ToDebugString
 * dumps every exposed property.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    using System;
    using System.Text;

    /// <summary>
    /// The class holds no state beyond the inherited record and two table offsets; every property
    /// reads or writes a base field, so the base fields and these properties stay in step
    /// automatically.
    /// </summary>
    internal sealed class ParagraphFormattingModelImpl : PAPAbstractType, ParagraphFormattingModel, AbsolutePositioningModel, ICloneable, IToDebugString
    {
        /// <summary>
        /// Starts at -1 while mTableOffset starts at 0; both are plain storage that TableDataOffset
        /// and TableOffset read and write without checks.
        /// </summary>
        public int _tableDataOffset = -1;
        private int mTableOffset;

        /// <summary>
        /// The constructor fills in defaults: widow control is on, and spacing is one line in
        /// Multiple mode (DyaLine 240, and LineSpacing then reports 240 / 240 = 1). Ilvl is 9, the
        /// tab arrays are empty, and Phe and Anld are zero-filled byte buffers of 12 and 0x54 (84)
        /// entries. Because every border, the drop cap and the shading are created here,
        /// ToDebugString and Clone can dereference them unless a caller later replaces one with
        /// null.
        /// </summary>
        public ParagraphFormattingModelImpl()
        {
            LineSpacingDescriptor descriptor = new LineSpacingDescriptor();
            this.Phe = new sbyte[12];
            this.BrcTop = new BorderCode2K3();
            this.BrcLeft = new BorderCode2K3();
            this.BrcBottom = new BorderCode2K3();
            this.BrcRight = new BorderCode2K3();
            this.BrcBetween = new BorderCode2K3();
            this.BrcBar = new BorderCode2K3();
            this.Anld = new sbyte[0x54];
            base.FWidowControl = 1;
            descriptor.MultiLinespace = 1;
            descriptor.DyaLine = 240;
            base.Lspd = descriptor;
            base.Ilvl = 9;
            this.RgdxaTab = new int[0];
            this.Rgtbd = new sbyte[0];
            this.DttmPropRMark = new POIDateAndTime();
            this.Dcs = new DropCapSpecifier();
            this.Shd = new ShadingDescriptor2K3();
        }

        /// <summary>
        /// Like the other bool properties here, the flag is read as true for any nonzero byte, not
        /// only 1, but the setter always writes exactly 0 or 1.
        /// </summary>
        public bool TopLinePunct
        {
            get
            {
                return (base.FTopLinePunct != 0);
            }
            set
            {
                sbyte num = value ? ((sbyte) 1) : ((sbyte) 0);
                base.FTopLinePunct = num;
            }
        }

        public bool SideBySide
        {
            get
            {
                return (base.FSideBySide != 0);
            }
            set
            {
                base.FSideBySide = value ? ((sbyte) 1) : ((sbyte) 0);
            }
        }

        public int RightIndent
        {
            get
            {
                return base.DxaRight;
            }
            set
            {
                base.DxaRight = value;
            }
        }

        public int LeftIndent
        {
            get
            {
                return base.DxaLeft;
            }
            set
            {
                base.DxaLeft = value;
            }
        }

        public int FirstLineIndent
        {
            get
            {
                return base.DxaLeft1;
            }
            set
            {
                base.DxaLeft1 = value;
            }
        }

        public bool Kinsoku
        {
            get
            {
                return (base.FKinsoku != 0);
            }
            set
            {
                base.FKinsoku = value ? ((sbyte) 1) : ((sbyte) 0);
            }
        }

        public bool WordWrap
        {
            get
            {
                return (base.FWordWrap != 0);
            }
            set
            {
                base.FWordWrap = value ? ((sbyte) 1) : ((sbyte) 0);
            }
        }

        /// <summary>
        /// Round-trips through the raw WAlignFont code; the getter depends on findByValue to map
        /// whatever code is stored, including codes read from a file, back to a FontAlignment.
        /// </summary>
        public ParagraphFormatting.FontAlignment FontAlignment
        {
            get
            {
                return ParagraphFormatting.FontAlignment.findByValue(this.WAlignFont);
            }
            set
            {
                this.WAlignFont = value.Value;
            }
        }

        /// <summary>
        /// The border getters return the live objects held in the record, so a caller that edits
        /// the returned BorderCode changes this paragraph directly; Clone is the way to get an
        /// independent copy.
        /// </summary>
        public BorderCode TopBorder
        {
            get
            {
                return this.BrcTop;
            }
        }

        public BorderCode LeftBorder
        {
            get
            {
                return this.BrcLeft;
            }
        }

        public BorderCode BottomBorder
        {
            get
            {
                return this.BrcBottom;
            }
        }

        public BorderCode RightBorder
        {
            get
            {
                return this.BrcRight;
            }
        }

        public BorderCode BarBorder
        {
            get
            {
                return this.BrcBar;
            }
        }

        public DropCapSpecifier DropCapSpecifier
        {
            get
            {
                return this.Dcs;
            }
        }

        public BorderCode BetweenBorder
        {
            get
            {
                return this.BrcBetween;
            }
        }

        public bool OverflowPunct
        {
            get
            {
                return (base.FOverflowPunct != 0);
            }
            set
            {
                sbyte num = value ? ((sbyte) 1) : ((sbyte) 0);
                base.FOverflowPunct = num;
            }
        }

        /// <summary>
        /// TableDataOffset and TableOffset are not part of the inherited record and are not clamped
        /// or validated; ToDebugString prints them and MemberwiseClone copies them.
        /// </summary>
        public int TableDataOffset
        {
            get
            {
                return this._tableDataOffset;
            }
            set
            {
                this._tableDataOffset = value;
            }
        }

        public int TableOffset
        {
            get
            {
                return this.mTableOffset;
            }
            set
            {
                this.mTableOffset = value;
            }
        }

        /// <summary>
        /// The setter clamps to the range 15 through 31680 (0x7bc0) before narrowing to short, so
        /// the cast can never overflow. For example, 10 is stored as 15 and 40000 is stored as
        /// 31680.
        /// </summary>
        public int Height
        {
            get
            {
                return base.DyaHeight;
            }
            set
            {
                short num;
                if (value < 15)
                {
                    num = 15;
                }
                else if (value > 0x7bc0)
                {
                    num = 0x7bc0;
                }
                else
                {
                    num = (short) value;
                }
                base.DyaHeight = num;
            }
        }

        /// <summary>
        /// Maps straight onto FMinHeight with no inversion, so the value read back is exactly the
        /// value last written.
        /// </summary>
        public bool HeightExact
        {
            get
            {
                return base.FMinHeight;
            }
            set
            {
                base.FMinHeight = value;
            }
        }

        /// <summary>
        /// The origin's Value is narrowed to sbyte with no range check; the getter relies on
        /// findByValue to turn the stored code back into a HorizontalOrigin.
        /// </summary>
        public AbsolutePositioning.HorizontalOrigin OriginX
        {
            get
            {
                return AbsolutePositioning.HorizontalOrigin.findByValue(base.PcHorz);
            }
            set
            {
                int num = value.Value;
                base.PcHorz = (sbyte) num;
            }
        }

        public AbsolutePositioning.VerticalOrigin OriginY
        {
            get
            {
                return AbsolutePositioning.VerticalOrigin.findByValue(base.PcVert);
            }
            set
            {
                int num = value.Value;
                base.PcVert = (sbyte) num;
            }
        }

        /// <summary>
        /// Uses the same clamp as Height (15 through 31680), and the clamped int is narrowed to
        /// short only after range checking.
        /// </summary>
        public int Width
        {
            get
            {
                return base.DxaWidth;
            }
            set
            {
                int num;
                if (value < 15)
                {
                    num = 15;
                }
                else if (value > 0x7bc0)
                {
                    num = 0x7bc0;
                }
                else
                {
                    num = value;
                }
                base.DxaWidth = (short) num;
            }
        }

        /// <summary>
        /// Unlike Width and Height, X and Y are not clamped. In the default unchecked context, an
        /// int outside the short range wraps on the cast, so 40000 would be stored as -25536.
        /// </summary>
        public int X
        {
            get
            {
                return base.DxaAbs;
            }
            set
            {
                base.DxaAbs = (short) value;
            }
        }

        public int Y
        {
            get
            {
                return base.DyaAbs;
            }
            set
            {
                base.DyaAbs = (short) value;
            }
        }

        /// <summary>
        /// Writes the full type name, then one tab-indented "Name: value" line per exposed
        /// property. Enum-like values are appended through string concatenation, and borders,
        /// shading and drop cap are expanded through their own ToDebugString, so a null sub-object
        /// raises NullReferenceException here.
        /// </summary>
        public string ToDebugString()
        {
            StringBuilder builder = new StringBuilder(this.GetType().FullName + ":\n");
            string str = "\t";
            builder.Append(str);
            builder.Append("FormattingInterface: not implemented\n");
            builder.Append(str);
            builder.Append("TextJustification: " + this.TextJustification + "\n");
            builder.Append(str);
            builder.Append("TopLinePunct: " + this.TopLinePunct + "\n");
            builder.Append(str);
            builder.Append("KeepLinesToher: " + this.KeepLinesTogether + "\n");
            builder.Append(str);
            builder.Append("PageBreakBefore: " + this.PageBreakBefore + "\n");
            builder.Append(str);
            builder.Append("LineNumberingAllowed: " + this.LineNumberingAllowed + "\n");
            builder.Append(str);
            builder.Append("AllowAutoHyphenation: " + this.AllowAutoHyphenation + "\n");
            builder.Append(str);
            builder.Append("WidowControl: " + this.WidowControl + "\n");
            builder.Append(str);
            builder.Append("RightIndent: " + this.RightIndent + "\n");
            builder.Append(str);
            builder.Append("LeftIndent: " + this.LeftIndent + "\n");
            builder.Append(str);
            builder.Append("FirstLineIndent: " + this.FirstLineIndent + "\n");
            builder.Append(str);
            builder.Append("LineSpacing: " + this.LineSpacing + "\n");
            builder.Append(str);
            builder.Append("LineSpacingRule: " + this.LineSpacingRule + "\n");
            builder.Append(str);
            builder.Append("SpaceBefore: " + this.SpaceBefore + "\n");
            builder.Append(str);
            builder.Append("SpaceAfter: " + this.SpaceAfter + "\n");
            builder.Append(str);
            builder.Append("Kinsoku: " + this.Kinsoku + "\n");
            builder.Append(str);
            builder.Append("WordWrap: " + this.WordWrap + "\n");
            builder.Append(str);
            builder.Append("FontAlignment: " + this.FontAlignment + "\n");
            builder.Append(str);
            builder.Append("TopBorder: " + this.TopBorder.ToDebugString() + "\n");
            builder.Append(str);
            builder.Append("LeftBorder: " + this.LeftBorder.ToDebugString() + "\n");
            builder.Append(str);
            builder.Append("BottomBorder: " + this.BottomBorder.ToDebugString() + "\n");
            builder.Append(str);
            builder.Append("RightBorder: " + this.RightBorder.ToDebugString() + "\n");
            builder.Append(str);
            builder.Append("BarBorder: " + this.BarBorder.ToDebugString() + "\n");
            builder.Append(str);
            builder.Append("Shading: " + this.Shading.ToDebugString() + "\n");
            builder.Append(str);
            builder.Append("DropCapSpecifier: " + this.DropCapSpecifier.ToDebugString() + "\n");
            builder.Append(str);
            builder.Append("BeforeAutoSpacing: " + this.BeforeAutoSpacing + "\n");
            builder.Append(str);
            builder.Append("AfterAutoSpacing: " + this.AfterAutoSpacing + "\n");
            builder.Append(str);
            builder.Append("BetweenBorder: " + this.BetweenBorder.ToDebugString() + "\n");
            builder.Append(str);
            builder.Append("OverflowPunct: " + this.OverflowPunct + "\n");
            builder.Append(str);
            builder.Append("Height: " + this.Height + "\n");
            builder.Append(str);
            builder.Append("HeightExact: " + this.HeightExact + "\n");
            builder.Append(str);
            builder.Append("OriginX: " + this.OriginX + "\n");
            builder.Append(str);
            builder.Append("OriginY: " + this.OriginY + "\n");
            builder.Append(str);
            builder.Append("Width: " + this.Width + "\n");
            builder.Append(str);
            builder.Append("X: " + this.X + "\n");
            builder.Append(str);
            builder.Append("Y: " + this.Y + "\n");
            builder.Append(str);
            builder.Append("TableDataOffset: " + this.TableDataOffset + "\n");
            builder.Append(str);
            builder.Append("TableOffset: " + this.TableOffset + "\n");
            return builder.ToString();
        }

        /// <summary>
        /// MemberwiseClone copies every field, including the inherited ones and both table offsets,
        /// but copies references for objects. The lines below then replace the spacing descriptor,
        /// both byte buffers, all six borders, the drop cap and the shading with their own clones.
        /// RgdxaTab, Rgtbd and DttmPropRMark are not re-cloned, so the copy still refers to the
        /// same instances as the original.
        /// </summary>
        public object Clone()
        {
            ParagraphFormattingModelImpl impl = (ParagraphFormattingModelImpl) this.MemberwiseClone();
            impl.Lspd = (LineSpacingDescriptor) this.Lspd.Clone();
            impl.Phe = (sbyte[]) this.Phe.Clone();
            impl.BrcTop = (BorderCode) this.BrcTop.Clone();
            impl.BrcLeft = (BorderCode) this.BrcLeft.Clone();
            impl.BrcBottom = (BorderCode) this.BrcBottom.Clone();
            impl.BrcRight = (BorderCode) this.BrcRight.Clone();
            impl.BrcBetween = (BorderCode) this.BrcBetween.Clone();
            impl.BrcBar = (BorderCode) this.BrcBar.Clone();
            impl.Anld = (sbyte[]) this.Anld.Clone();
            impl.Dcs = (DropCapSpecifier) this.Dcs.Clone();
            // Shd is created as a ShadingDescriptor2K3 but is cloned through a cast to
            // ShadingDescriptor. A Clone result that is not assignable to that type raises
            // InvalidCastException, which SafeProps turns into null.
            impl.Shd = (ShadingDescriptor) this.Shd.Clone();
            return impl;
        }

        /// <summary>
        /// Each read builds a new ParagraphFormatting wrapper around this same instance, so two
        /// reads give distinct wrapper objects over shared state.
        /// </summary>
        public ParagraphFormatting FormattingInterface
        {
            get
            {
                return new ParagraphFormatting(this);
            }
        }

        public ParagraphFormatting.Justification TextJustification
        {
            get
            {
                return ParagraphFormatting.Justification.findByValue(base.Jc);
            }
            set
            {
                base.Jc = (sbyte) value.Value;
            }
        }

        public bool KeepLinesTogether
        {
            get
            {
                return (base.FKeep != 0);
            }
            set
            {
                base.FKeep = value ? ((sbyte) 1) : ((sbyte) 0);
            }
        }

        public bool KeepWithNext
        {
            get
            {
                return (base.FKeepFollow != 0);
            }
            set
            {
                base.FKeepFollow = value ? ((sbyte) 1) : ((sbyte) 0);
            }
        }

        public bool PageBreakBefore
        {
            get
            {
                return (base.FPageBreakBefore != 0);
            }
            set
            {
                base.FPageBreakBefore = value ? ((sbyte) 1) : ((sbyte) 0);
            }
        }

        /// <summary>
        /// Inverted flag: FNoLnn is 0 when line numbering is allowed, so setting true stores 0 and
        /// setting false stores 1. AllowAutoHyphenation below follows the same inversion with
        /// FNoAutoHyph.
        /// </summary>
        public bool LineNumberingAllowed
        {
            get
            {
                return (base.FNoLnn == 0);
            }
            set
            {
                int num;
                if (value)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                base.FNoLnn = (sbyte) num;
            }
        }

        public bool AllowAutoHyphenation
        {
            get
            {
                return (base.FNoAutoHyph == 0);
            }
            set
            {
                int num;
                if (value)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                base.FNoAutoHyph = (sbyte) num;
            }
        }

        public bool WidowControl
        {
            get
            {
                return (base.FWidowControl != 0);
            }
            set
            {
                base.FWidowControl = value ? ((sbyte) 1) : ((sbyte) 0);
            }
        }

        /// <summary>
        /// The rule is decoded from Lspd in a fixed order: the multiple flag wins first, and
        /// otherwise the sign of the line value decides. For example, a value of -300 yields
        /// Exactly, while 0 or 300 yields AtLeast. This order matches how setLineSpacing writes
        /// Exactly as a negative value with the flag cleared.
        /// </summary>
        public ParagraphFormatting.SpacingRule LineSpacingRule
        {
            get
            {
                int dyaLine = base.Lspd.getdyaLine();
                if (base.Lspd.Multiline)
                {
                    return ParagraphFormatting.SpacingRule.Multiple;
                }
                if (dyaLine >= 0)
                {
                    return ParagraphFormatting.SpacingRule.AtLeast;
                }
                return ParagraphFormatting.SpacingRule.Exactly;
            }
        }

        /// <summary>
        /// Clamps to 0 through 31680, so negative spacing is stored as 0. Unlike Height, the value
        /// stays an int, so no narrowing cast is involved; SpaceAfter uses the same range.
        /// </summary>
        public int SpaceBefore
        {
            get
            {
                return base.DyaBefore;
            }
            set
            {
                int num;
                if (value < 0)
                {
                    num = 0;
                }
                else if (value > 0x7bc0)
                {
                    num = 0x7bc0;
                }
                else
                {
                    num = value;
                }
                base.DyaBefore = num;
            }
        }

        public int SpaceAfter
        {
            get
            {
                return base.DyaAfter;
            }
            set
            {
                int num;
                if (value < 0)
                {
                    num = 0;
                }
                else if (value > 0x7bc0)
                {
                    num = 0x7bc0;
                }
                else
                {
                    num = value;
                }
                base.DyaAfter = num;
            }
        }

        public ShadingDescriptor Shading
        {
            get
            {
                return this.Shd;
            }
        }

        /// <summary>
        /// Like FormattingInterface, each read returns a new AbsolutePositioning wrapper over this
        /// instance.
        /// </summary>
        public AbsolutePositioning AbsolutePositioning
        {
            get
            {
                return new AbsolutePositioning(this);
            }
        }

        public bool BeforeAutoSpacing
        {
            get
            {
                return (base.FDyaBeforeAuto != 0);
            }
            set
            {
                sbyte num = value ? ((sbyte) 1) : ((sbyte) 0);
                base.FDyaBeforeAuto = num;
            }
        }

        public bool AfterAutoSpacing
        {
            get
            {
                return (base.FDyaAfterAuto != 0);
            }
            set
            {
                sbyte num = value ? ((sbyte) 1) : ((sbyte) 0);
                base.FDyaAfterAuto = num;
            }
        }

        /// <summary>
        /// Returns an independent copy through Clone, or null if any step of cloning throws, such
        /// as a null sub-object or a failed cast. Callers must therefore handle a null result.
        /// </summary>
        public ParagraphFormattingModelImpl SafeProps
        {
            get
            {
                try
                {
                    return (ParagraphFormattingModelImpl) this.Clone();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns 0 for any location other than Left, FirstLine or Right instead of throwing, so
        /// an unrecognised location cannot be told apart from a real zero indent.
        /// </summary>
        public int getIndent(ParagraphFormatting.IndentLocation location)
        {
            if (location == ParagraphFormatting.IndentLocation.Left)
            {
                return this.LeftIndent;
            }
            if (location == ParagraphFormatting.IndentLocation.FirstLine)
            {
                return this.FirstLineIndent;
            }
            if (location == ParagraphFormatting.IndentLocation.Right)
            {
                return this.RightIndent;
            }
            return 0;
        }

        /// <summary>
        /// Silently does nothing for a location outside the three handled here; indents themselves
        /// are stored without clamping.
        /// </summary>
        public void setIndent(int value, ParagraphFormatting.IndentLocation location)
        {
            if (location == ParagraphFormatting.IndentLocation.Left)
            {
                this.LeftIndent = value;
            }
            else if (location == ParagraphFormatting.IndentLocation.FirstLine)
            {
                this.FirstLineIndent = value;
            }
            else if (location == ParagraphFormatting.IndentLocation.Right)
            {
                this.RightIndent = value;
            }
        }

        /// <summary>
        /// In Multiple mode the stored value is divided by 240, so 480 gives 2. Integer division
        /// means a stored 360 reads back as 1. In the other modes the absolute value is returned,
        /// so an Exactly spacing stored as -300 reads as 300.
        /// </summary>
        public int LineSpacing
        {
            get
            {
                if (base.Lspd.Multiline)
                {
                    return (base.Lspd.getdyaLine() / 240);
                }
                return Math.Abs(base.Lspd.getdyaLine());
            }
        }

        /// <summary>
        /// Encodes both the amount and the rule into Lspd, and a SpacingRule other than the three
        /// handled leaves the descriptor unchanged. Exactly clamps to 14 through 1584 (0x630) and
        /// stores the negated value. Multiple clamps to 1 through 132 (0x84) and stores it times
        /// 240, so 132 gives 31680, which still fits a short. AtLeast clamps to 0 through 1584 and
        /// stores the value as is.
        /// </summary>
        public void setLineSpacing(int spacing, ParagraphFormatting.SpacingRule type)
        {
            LineSpacingDescriptor descriptor = base.Lspd;
            if (type == ParagraphFormatting.SpacingRule.Exactly)
            {
                short num;
                if (spacing < 14)
                {
                    num = 14;
                }
                else if (spacing > 0x630)
                {
                    num = 0x630;
                }
                else
                {
                    num = (short) spacing;
                }
                // Negation marks the value as Exactly for LineSpacingRule, and clearing the
                // multiple flag keeps that rule from being read as Multiple. For example, spacing
                // 300 is stored as -300.
                descriptor.DyaLine = (short) (num * -1);
                descriptor.MultiLinespace = 0;
            }
            else if (type == ParagraphFormatting.SpacingRule.Multiple)
            {
                short num2;
                if (spacing < 1)
                {
                    num2 = 1;
                }
                else if (spacing > 0x84)
                {
                    num2 = 0x84;
                }
                else
                {
                    num2 = (short) spacing;
                }
                // Clamping before the multiply keeps the product inside short range. For example,
                // spacing 2 is stored as 480 with the flag set.
                descriptor.DyaLine = (short) (num2 * 240);
                descriptor.MultiLinespace = 1;
            }
            else if (type == ParagraphFormatting.SpacingRule.AtLeast)
            {
                short num3;
                if (spacing < 0)
                {
                    num3 = 0;
                }
                else if (spacing > 0x630)
                {
                    num3 = 0x630;
                }
                else
                {
                    num3 = (short) spacing;
                }
                // A non-negative value with the flag cleared is what LineSpacingRule reports as
                // AtLeast, and it reads back unchanged through LineSpacing.
                descriptor.DyaLine = num3;
                descriptor.MultiLinespace = 0;
            }
        }

        /// <summary>
        /// Handles only Top, Right, Bottom, Left and Bar, returning the same live objects as the
        /// matching properties. Any other location, including the between border, gives null, so
        /// BetweenBorder is the only way to reach BrcBetween.
        /// </summary>
        public BorderCode getBorder(Border.Location location)
        {
            if (location == Border.Location.Top)
            {
                return this.TopBorder;
            }
            if (location == Border.Location.Right)
            {
                return this.RightBorder;
            }
            if (location == Border.Location.Bottom)
            {
                return this.BottomBorder;
            }
            if (location == Border.Location.Left)
            {
                return this.LeftBorder;
            }
            if (location == Border.Location.Bar)
            {
                return this.BarBorder;
            }
            return null;
        }
    }
}
