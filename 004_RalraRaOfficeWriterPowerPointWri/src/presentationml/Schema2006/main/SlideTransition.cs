/*
 * Reads one slide-transition element from an XmlReader into typed fields and writes it back out as
 * XML. The constructor takes three optional attributes (speed, advance on click, advance time),
 * then walks the child elements. Each recognized transition element is built by its own child
 * class and recorded in transitionKind, while a sound action and an extension list are stored
 * beside it. On output, WriteAttributes emits only the attributes that differ from their defaults
 * or were present in the input. WriteChildren calls one writer per child, and each transition
 * writer produces output only when transitionKind names its transition. DeepClone copies all
 * fields, including transitionKind, so a copy writes the same children.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System;
    using System.Xml;
    using System.IO;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Globalization;
    using CutTransition = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ThroughBlankSetting;
    using StripsTransition = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PresentationDirection;
    using ZoomTransition = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TextDirection;

    // <xsd:complexType> presentationml/2006/main/CT_SlideTransition
    internal partial class SlideTransition : ElementBase
    {
        ///<summary>Constructor</summary>
        public SlideTransition()
        {
        }
        #region Constructor
        /// <summary>
        /// Parses attributes before moving the reader. Once the child loop starts reading, the
        /// reader leaves the start tag and its attributes can no longer be read. The base
        /// constructor receives the same reader first.
        /// </summary>
        public SlideTransition(XmlReader reader) : base(reader)
        {
            string value;
            // An attribute that is absent (null) and one that is present but empty are treated the
            // same: the field keeps its value and its Specified flag stays false.
            value = reader.GetAttribute("spd", @"");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    speed = TransitionSpeedParser.Parse(value);
                    // speedSpecified records that spd appeared in the input, so WriteAttributes
                    // writes it back even when the parsed value equals the default.
                    speedSpecified = true;
                }
            }
            value = reader.GetAttribute("advClick", @"");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    // The raw attribute text goes through OnOffConverter.Parse, and
                    // advanceOnClickSpecified marks it as explicit for output in the same way as
                    // spd.
                    advanceOnClick = OnOffConverter.Parse(value);
                    advanceOnClickSpecified = true;
                }
            }
            value = reader.GetAttribute("advTm", @"");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    // Convert.ToUInt32 with the invariant culture throws FormatException for
                    // non-numeric text and OverflowException for negative values or values above
                    // 4294967295. A bad advTm therefore aborts the whole constructor rather than
                    // being ignored.
                    advanceTime = Convert.ToUInt32(value, CultureInfo.InvariantCulture);
                    advanceTimeSpecified = true;
                }
            }
            // The loop runs until the reader reports EOF, so it consumes everything the reader can
            // still reach. The child readers this method creates with ReadSubtree are limited to
            // one element for that reason.
            XmlReader r = reader;
            // processed means the reader is already positioned on the next node to examine. That
            // happens after Skip, which leaves the reader on the node after the skipped element,
            // so calling Read again would jump over that sibling.
            bool processed = false;
            while (!r.EOF)
            {
                if (!processed)
                {
                    // The first pass reads from the start element of this transition into its
                    // content. Later passes advance past whatever the previous pass left behind.
                    r.Read();
                }
                processed = false;
                // Text, whitespace, comments and end tags are passed over. Only element nodes are
                // dispatched.
                if (r.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // The base class gets the first chance at every element. When it claims one, Skip
                // discards the whole element here and the loop continues without a further Read,
                // as explained for processed.
                processed = base.ProcessElement(r);
                if (processed)
                {
                    r.Skip();
                    continue;
                }
                // Each transition case stores its parsed object in its own field and sets
                // transitionKind. If the input holds several transition elements, every field is
                // filled but the last one read decides transitionKind. For example, fade followed
                // by wipe leaves both fade and wipe set, yet only wipe is written on output.
                switch (r.LocalName)
                {
                    case @"plus":
                        // ReadSubtree limits the child's reader to this one element. The extra
                        // Read moves that reader from its initial state onto the element's start
                        // tag, where each child constructor expects to begin. Every case below
                        // follows this pattern.
                        XmlReader r_plus = r.ReadSubtree();
                        r_plus.Read();
                        this.plus = new UnknownElement(r_plus);
                        this.transitionKind = TransitionKind.Plus;
                        break;
                    case @"blinds":
                        XmlReader r_blinds = r.ReadSubtree();
                        r_blinds.Read();
                        this.blinds = new ShowDirection(r_blinds);
                        this.transitionKind = TransitionKind.Blinds;
                        break;
                    case @"checker":
                        XmlReader r_checker = r.ReadSubtree();
                        r_checker.Read();
                        this.checker = new ShowDirection(r_checker);
                        this.transitionKind = TransitionKind.Checker;
                        break;
                    case @"circle":
                        XmlReader r_circle = r.ReadSubtree();
                        r_circle.Read();
                        this.circle = new UnknownElement(r_circle);
                        this.transitionKind = TransitionKind.Circle;
                        break;
                    case @"comb":
                        XmlReader r_comb = r.ReadSubtree();
                        r_comb.Read();
                        this.comb = new ShowDirection(r_comb);
                        this.transitionKind = TransitionKind.Comb;
                        break;
                    case @"cover":
                        XmlReader r_cover = r.ReadSubtree();
                        r_cover.Read();
                        this.cover = new DirectionAttribute(r_cover);
                        this.transitionKind = TransitionKind.Cover;
                        break;
                    case @"cut":
                        XmlReader r_cut = r.ReadSubtree();
                        r_cut.Read();
                        this.cut = new CutTransition(r_cut);
                        this.transitionKind = TransitionKind.Cut;
                        break;
                    case @"diamond":
                        XmlReader r_diamond = r.ReadSubtree();
                        r_diamond.Read();
                        this.diamond = new UnknownElement(r_diamond);
                        this.transitionKind = TransitionKind.Diamond;
                        break;
                    case @"dissolve":
                        XmlReader r_dissolve = r.ReadSubtree();
                        r_dissolve.Read();
                        this.dissolve = new UnknownElement(r_dissolve);
                        this.transitionKind = TransitionKind.Dissolve;
                        break;
                    case @"fade":
                        XmlReader r_fade = r.ReadSubtree();
                        r_fade.Read();
                        this.fade = new CutTransition(r_fade);
                        this.transitionKind = TransitionKind.Fade;
                        break;
                    case @"newsflash":
                        XmlReader r_newsflash = r.ReadSubtree();
                        r_newsflash.Read();
                        this.newsflash = new UnknownElement(r_newsflash);
                        this.transitionKind = TransitionKind.Newsflash;
                        break;
                    case @"pull":
                        XmlReader r_pull = r.ReadSubtree();
                        r_pull.Read();
                        this.pull = new DirectionAttribute(r_pull);
                        this.transitionKind = TransitionKind.Pull;
                        break;
                    case @"push":
                        XmlReader r_push = r.ReadSubtree();
                        r_push.Read();
                        this.push = new TextDirection(r_push);
                        this.transitionKind = TransitionKind.Push;
                        break;
                    case @"random":
                        XmlReader r_random = r.ReadSubtree();
                        r_random.Read();
                        this.random = new UnknownElement(r_random);
                        this.transitionKind = TransitionKind.Random;
                        break;
                    case @"randomBar":
                        XmlReader r_randomBar = r.ReadSubtree();
                        r_randomBar.Read();
                        this.randomBar = new ShowDirection(r_randomBar);
                        this.transitionKind = TransitionKind.RandomBar;
                        break;
                    case @"split":
                        XmlReader r_split = r.ReadSubtree();
                        r_split.Read();
                        this.split = new SplitTransition(r_split);
                        this.transitionKind = TransitionKind.Split;
                        break;
                    case @"strips":
                        XmlReader r_strips = r.ReadSubtree();
                        r_strips.Read();
                        this.strips = new StripsTransition(r_strips);
                        this.transitionKind = TransitionKind.Strips;
                        break;
                    case @"wedge":
                        XmlReader r_wedge = r.ReadSubtree();
                        r_wedge.Read();
                        this.wedge = new UnknownElement(r_wedge);
                        this.transitionKind = TransitionKind.Wedge;
                        break;
                    case @"wheel":
                        XmlReader r_wheel = r.ReadSubtree();
                        r_wheel.Read();
                        this.wheel = new WheelTransition(r_wheel);
                        this.transitionKind = TransitionKind.Wheel;
                        break;
                    case @"wipe":
                        XmlReader r_wipe = r.ReadSubtree();
                        r_wipe.Read();
                        this.wipe = new TextDirection(r_wipe);
                        this.transitionKind = TransitionKind.Wipe;
                        break;
                    case @"zoom":
                        XmlReader r_zoom = r.ReadSubtree();
                        r_zoom.Read();
                        this.zoom = new ZoomTransition(r_zoom);
                        this.transitionKind = TransitionKind.Zoom;
                        break;
                    // sndAc and extLst are stored without touching transitionKind, so they can
                    // appear together with any transition.
                    case @"sndAc":
                        XmlReader r_sndAc = r.ReadSubtree();
                        r_sndAc.Read();
                        {
                            this.soundAction = new TimeNodeSounds(r_sndAc);
                        }
                        break;
                    case @"extLst":
                        XmlReader r_extLst = r.ReadSubtree();
                        r_extLst.Read();
                        {
                            this.extensionList = new BuildOptions(r_extLst);
                        }
                        break;
                    // An unrecognized element is neither built nor skipped. The next pass's Read
                    // therefore steps into its content, and any nested elements go through this
                    // same switch.
                    default:
                        break;
                }
            }
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Restores the attribute defaults: speed from TransitionSpeedParser.GetDefault,
        /// advanceOnClick from the text "true", and no advance time. The Specified flags for speed
        /// and advanceOnClick are left unchanged.
        /// </summary>
        protected override void ResetState()
        {
            speed = TransitionSpeedParser.GetDefault();
            advanceOnClick = OnOffConverter.Parse(@"true");
            advanceTimeSpecified = false;
        }

        /// <summary>
        /// No extra state needs setting up here beyond the field values.
        /// </summary>
        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        /// <summary>
        /// Both WriteElement overloads pass the PresentationML main namespace to WriteElementCore.
        /// This one also forwards the caller's choice of whether namespace declarations are
        /// emitted.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter w, string name, WriteContext context, bool declareNamespaces)
        {
            base.WriteElementCore(w, name, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter w, string name, WriteContext context)
        {
            base.WriteElementCore(w, name, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// Each attribute is written with a leading space and the value quoted, so the output can
        /// be appended directly after the element name inside the start tag.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter w)
        {
            // spd is emitted when its value differs from the default, or when the input carried it
            // even with the default value. A speed set in code to a non-default value is therefore
            // written without setting speedSpecified.
            if (TransitionSpeedParser.NotEqual(speed, TransitionSpeedParser.GetDefault()) || speedSpecified)
            {
                w.Write(@" spd=""");
                ElementBase.WriteValue(w, speed);
                w.Write(@"""");
            }
            // The same rule as spd, with "true" as the default: a false advanceOnClick is always
            // written, and a true one only when it came from the input.
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(advanceOnClick, OnOffConverter.Parse(@"true"))) || advanceOnClickSpecified)
            {
                w.Write(@" advClick=""");
                ElementBase.WriteValue(w, advanceOnClick);
                w.Write(@"""");
            }
            // advTm has no default to compare against, so advanceTimeSpecified alone decides
            // whether it is written. A value assigned without setting the flag is dropped.
            if (advanceTimeSpecified)
            {
                w.Write(@" advTm=""");
                ElementBase.WriteValue(w, advanceTime);
                w.Write(@"""");
            }
        }

        /// <summary>
        /// Output order is fixed here and does not depend on input order: transitions first, then
        /// the sound action, then the extension list. At most one transition writer produces an
        /// element, because each compares against the single transitionKind value.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter w, WriteContext context)
        {
            WriteBlinds(w, context);
            WriteChecker(w, context);
            WriteCircle(w, context);
            WriteDissolve(w, context);
            WriteComb(w, context);
            WriteCover(w, context);
            WriteCut(w, context);
            WriteDiamond(w, context);
            WriteFade(w, context);
            WriteNewsflash(w, context);
            WritePlus(w, context);
            WritePull(w, context);
            WritePush(w, context);
            WriteRandom(w, context);
            BooleanConverter(w, context);
            WriteSplit(w, context);
            WriteStrips(w, context);
            WriteWedge(w, context);
            WriteWheel(w, context);
            WriteWipe(w, context);
            WriteZoom(w, context);
            WriteSoundAction(w, context);
            WriteExtensionList(w, context);
        }

        /// <summary>
        /// Transition writer pattern: when transitionKind matches, a newline is written first and
        /// the element follows only if its field is non-null. A matching kind with a null field
        /// therefore leaves just the newline.
        /// </summary>
        public void WriteBlinds(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Blinds)
            {
                w.Write("\n");
                if (blinds != null)
                {
                    blinds.Write(w, @"blinds", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteChecker(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Checker)
            {
                w.Write("\n");
                if (checker != null)
                {
                    checker.Write(w, @"checker", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteCircle(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Circle)
            {
                w.Write("\n");
                if (circle != null)
                {
                    circle.Write(w, @"circle", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteDissolve(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Dissolve)
            {
                w.Write("\n");
                if (dissolve != null)
                {
                    dissolve.Write(w, @"dissolve", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteComb(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Comb)
            {
                w.Write("\n");
                if (comb != null)
                {
                    comb.Write(w, @"comb", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteCover(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Cover)
            {
                w.Write("\n");
                if (cover != null)
                {
                    cover.Write(w, @"cover", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteCut(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Cut)
            {
                w.Write("\n");
                if (cut != null)
                {
                    cut.Write(w, @"cut", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteDiamond(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Diamond)
            {
                w.Write("\n");
                if (diamond != null)
                {
                    diamond.Write(w, @"diamond", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteFade(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Fade)
            {
                w.Write("\n");
                if (fade != null)
                {
                    fade.Write(w, @"fade", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteNewsflash(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Newsflash)
            {
                w.Write("\n");
                if (newsflash != null)
                {
                    newsflash.Write(w, @"newsflash", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WritePlus(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Plus)
            {
                w.Write("\n");
                if (plus != null)
                {
                    plus.Write(w, @"plus", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WritePull(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Pull)
            {
                w.Write("\n");
                if (pull != null)
                {
                    pull.Write(w, @"pull", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WritePush(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Push)
            {
                w.Write("\n");
                if (push != null)
                {
                    push.Write(w, @"push", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteRandom(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Random)
            {
                w.Write("\n");
                if (this.random != null)
                {
                    this.random.Write(w, @"random", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Despite its name, this method writes the randomBar element under the same transitionKind
        /// gate as the other transition writers.
        /// </summary>
        public void BooleanConverter(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.RandomBar)
            {
                w.Write("\n");
                if (randomBar != null)
                {
                    randomBar.Write(w, @"randomBar", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteSplit(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Split)
            {
                w.Write("\n");
                if (split != null)
                {
                    split.Write(w, @"split", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteStrips(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Strips)
            {
                w.Write("\n");
                if (strips != null)
                {
                    strips.Write(w, @"strips", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteWedge(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Wedge)
            {
                w.Write("\n");
                if (wedge != null)
                {
                    wedge.Write(w, @"wedge", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteWheel(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Wheel)
            {
                w.Write("\n");
                if (wheel != null)
                {
                    wheel.Write(w, @"wheel", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteWipe(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Wipe)
            {
                w.Write("\n");
                if (wipe != null)
                {
                    wipe.Write(w, @"wipe", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        public void WriteZoom(System.IO.TextWriter w, WriteContext context)
        {
            if (this.transitionKind == TransitionKind.Zoom)
            {
                w.Write("\n");
                if (zoom != null)
                {
                    zoom.Write(w, @"zoom", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Unlike the transition writers, this method is not gated by transitionKind. The newline
        /// is written on every call, and the sndAc element only when soundAction is set.
        /// </summary>
        public void WriteSoundAction(System.IO.TextWriter w, WriteContext context)
        {
                w.Write("\n");
                if (soundAction != null) {
                    soundAction.Write(w, @"sndAc", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
        }

        /// <summary>
        /// The extension list is handled like the sound action, with an unconditional newline and
        /// the element only when present.
        /// </summary>
        public void WriteExtensionList(System.IO.TextWriter w, WriteContext context)
        {
                w.Write("\n");
                if (extensionList != null) {
                    extensionList.Write(w, @"extLst", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
                }
        }

        ///<summary>Create a copy of this instance</summary>
        public SlideTransition DeepClone()
        {
            // The parameterless constructor does no setup, so every field the copy needs is
            // assigned below.
            SlideTransition copy = new SlideTransition();
            copy.speed = this.speed;
            copy.speedSpecified = this.speedSpecified;
            copy.advanceOnClick = this.advanceOnClick;
            copy.advanceOnClickSpecified = this.advanceOnClickSpecified;
            // advanceTime is copied only when it was specified. Otherwise the copy keeps the value
            // its fresh field holds, which WriteAttributes never writes anyway because the flag
            // stays false.
            if (this.advanceTimeSpecified)
            {
                copy.advanceTimeSpecified = true;
                copy.advanceTime = this.advanceTime;
            }
            // Every child is copied through its own copy method, with null kept as null.
            // Transition fields that transitionKind does not select are copied too, so changing
            // the copy's kind later still finds their data.
            copy.blinds = this.blinds == null? null: this.blinds.CreateCopy();
            copy.checker = this.checker == null? null: this.checker.CreateCopy();
            copy.circle = this.circle == null? null: this.circle.CopyElement();
            copy.dissolve = this.dissolve == null? null: this.dissolve.CopyElement();
            copy.comb = this.comb == null? null: this.comb.CreateCopy();
            copy.cover = this.cover == null? null: this.cover.CopyDirection();
            copy.cut = this.cut == null? null: this.cut.CloneSettings();
            copy.diamond = this.diamond == null? null: this.diamond.CopyElement();
            copy.fade = this.fade == null? null: this.fade.CloneSettings();
            copy.newsflash = this.newsflash == null? null: this.newsflash.CopyElement();
            copy.plus = this.plus == null? null: this.plus.CopyElement();
            copy.pull = this.pull == null? null: this.pull.CopyDirection();
            copy.push = this.push == null? null: this.push.CopyDirection();
            copy.random = this.random == null? null: this.random.CopyElement();
            copy.randomBar = this.randomBar == null? null: this.randomBar.CreateCopy();
            copy.split = this.split == null? null: this.split.CloneTyped();
            copy.strips = this.strips == null? null: this.strips.Clone();
            copy.wedge = this.wedge == null? null: this.wedge.CopyElement();
            copy.wheel = this.wheel == null? null: this.wheel.CloneTyped();
            copy.wipe = this.wipe == null? null: this.wipe.CopyDirection();
            copy.zoom = this.zoom == null? null: this.zoom.CreateCopy();
            copy.soundAction = this.soundAction == null? null: this.soundAction.CloneSounds();
            copy.extensionList = this.extensionList == null? null: this.extensionList.Duplicate();
            // Copying transitionKind keeps the copy writing the same transition as the original.
            // Without it, the copy would write no transition element and only its sound action and
            // extension list.
            copy.transitionKind = this.transitionKind;
            return copy;
        }

        /// <summary>
        /// Exposes DeepClone through the base-class cloning entry point, so callers holding an
        /// ElementBase get a full SlideTransition copy.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return DeepClone();
        }
        #endregion
    }
}
#pragma warning restore 1591
