/*
 * Parses and writes a list of timing and media child elements for PresentationML animation,
 * keeping the children in one ordered children list. The reader constructor walks the element's
 * children. It offers each element to ProcessElement first. Otherwise it builds a typed node from
 * a subtree reader according to the local name, and adds it to the matching typed list. Each typed
 * list is given the same children list. ClearState pairs each node type with its element name
 * under the group key "ChoiceList0", and WriteChildElements uses that key to look the names back
 * up when writing. CloneChildren copies the children one by one into a new instance.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.IO;
    using System.Collections.Generic;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    internal partial class AnimationChildList : ElementBase {

        public AnimationChildList() {
        }

        public AnimationChildList(System.Xml.XmlReader reader) : 
                base(reader) {
            System.Xml.XmlReader current = reader;
            // handled records whether the previous pass already moved the reader past an element
            // with Skip. When it is true, the next pass does not call Read again, which would step
            // over one more node.
            bool handled = false;
            while ((!current.EOF)) {
                if ((!handled)) {
                    current.Read();
                }
                handled = false;
                // Text, whitespace, comments and end tags are passed over; only element nodes are
                // dispatched.
                if ((current.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                // ProcessElement gets the first chance at every element. When it claims one, Skip
                // moves past the whole element and handled stays true, so the following pass
                // starts from the node Skip landed on.
                handled = this.ProcessElement(current);
                if (handled) {
                    current.Skip();
                    continue;
                }
                // A matched element is parsed through ReadSubtree, so the child constructor sees
                // only that element. handled stays false, so the next pass advances the outer
                // reader with Read. An element whose local name matches none of the branches gets
                // no action, and the next Read steps to the node after its start tag.
                if ((current.LocalName == "par")) {
                    // The typed list is created on first use and given the children list, the same
                    // one every typed list receives. A list that already exists is reused.
                    if ((this.parallelNodes == null)) {
                        this.parallelNodes = new ChoiceList<ParallelTiming, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    ParallelTiming node;
                    subtree = current.ReadSubtree();
                    // A fresh subtree reader starts before any node, so Read positions it on the
                    // element itself before the child constructor receives it.
                    subtree.Read();
                    node = new ParallelTiming(subtree);
                    this.parallelNodes.Add(node);
                }
                else if ((current.LocalName == "seq")) {
                    if ((this.sequenceNodes == null)) {
                        this.sequenceNodes = new ChoiceList<TimingNode, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    TimingNode node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new TimingNode(subtree);
                    this.sequenceNodes.Add(node);
                }
                else if ((current.LocalName == "excl")) {
                    if ((this.exclusiveNodes == null)) {
                        this.exclusiveNodes = new ChoiceList<SequenceTiming, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    SequenceTiming node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new SequenceTiming(subtree);
                    this.exclusiveNodes.Add(node);
                }
                else if ((current.LocalName == "anim")) {
                    if ((this.animateNodes == null)) {
                        this.animateNodes = new ChoiceList<AnimateNode, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    AnimateNode node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new AnimateNode(subtree);
                    this.animateNodes.Add(node);
                }
                else if ((current.LocalName == "animClr")) {
                    if ((this.animateColorNodes == null)) {
                        this.animateColorNodes = new ChoiceList<AnimateColorNode, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    AnimateColorNode node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new AnimateColorNode(subtree);
                    this.animateColorNodes.Add(node);
                }
                else if ((current.LocalName == "animEffect")) {
                    // animEffect is parsed as SlideTransition, the type registered for that name
                    // in ClearState, so the name lookup used when writing pairs them again.
                    if ((this.animateEffectNodes == null)) {
                        this.animateEffectNodes = new ChoiceList<SlideTransition, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    SlideTransition node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new SlideTransition(subtree);
                    this.animateEffectNodes.Add(node);
                }
                else if ((current.LocalName == "animMotion")) {
                    if ((this.animateMotionNodes == null)) {
                        this.animateMotionNodes = new ChoiceList<MotionElement, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    MotionElement node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new MotionElement(subtree);
                    this.animateMotionNodes.Add(node);
                }
                else if ((current.LocalName == "animRot")) {
                    // animRot is read as AnimateBehavior and animScale as AnimateZoomBehavior, the
                    // same pairings ClearState registers.
                    if ((this.animateRotationNodes == null)) {
                        this.animateRotationNodes = new ChoiceList<AnimateBehavior, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    AnimateBehavior node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new AnimateBehavior(subtree);
                    this.animateRotationNodes.Add(node);
                }
                else if ((current.LocalName == "animScale")) {
                    if ((this.animateScaleNodes == null)) {
                        this.animateScaleNodes = new ChoiceList<AnimateZoomBehavior, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    AnimateZoomBehavior node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new AnimateZoomBehavior(subtree);
                    this.animateScaleNodes.Add(node);
                }
                else if ((current.LocalName == "cmd")) {
                    if ((this.commandNodes == null)) {
                        this.commandNodes = new ChoiceList<CommandBehavior, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    CommandBehavior node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new CommandBehavior(subtree);
                    this.commandNodes.Add(node);
                }
                else if ((current.LocalName == "set")) {
                    if ((this.setNodes == null)) {
                        this.setNodes = new ChoiceList<SetAnimation, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    SetAnimation node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new SetAnimation(subtree);
                    this.setNodes.Add(node);
                }
                else if ((current.LocalName == "audio")) {
                    if ((this.audioNodes == null)) {
                        this.audioNodes = new ChoiceList<AudioMediaNode, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    AudioMediaNode node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new AudioMediaNode(subtree);
                    this.audioNodes.Add(node);
                }
                else if ((current.LocalName == "video")) {
                    if ((this.videoNodes == null)) {
                        this.videoNodes = new ChoiceList<VideoMediaNode, ElementBase>(this.children);
                    }
                    System.Xml.XmlReader subtree;
                    VideoMediaNode node;
                    subtree = current.ReadSubtree();
                    subtree.Read();
                    node = new VideoMediaNode(subtree);
                    this.videoNodes.Add(node);
                }
            }
        }

        protected override void ResetState() {
        }

        protected override void InitializeState() {
        }

        /// <summary>
        /// Rebuilds state from scratch: a fresh children list, then every typed list over it, with
        /// each type registered against its element name under "ChoiceList0". Thirteen type and
        /// name pairs are registered here, one per branch of the reader constructor.
        /// </summary>
        protected override void ClearState() {
            // children is replaced first because each typed list created next is given this list.
            // Creating the typed lists earlier would hand them the previous list.
            this.children = new System.Collections.Generic.List<ElementBase>();
            this.parallelNodes = new ChoiceList<ParallelTiming, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(ParallelTiming), "par");
            this.sequenceNodes = new ChoiceList<TimingNode, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(TimingNode), "seq");
            this.exclusiveNodes = new ChoiceList<SequenceTiming, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(SequenceTiming), "excl");
            this.animateNodes = new ChoiceList<AnimateNode, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(AnimateNode), "anim");
            this.animateColorNodes = new ChoiceList<AnimateColorNode, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(AnimateColorNode), "animClr");
            this.animateEffectNodes = new ChoiceList<SlideTransition, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(SlideTransition), "animEffect");
            this.animateMotionNodes = new ChoiceList<MotionElement, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(MotionElement), "animMotion");
            this.animateRotationNodes = new ChoiceList<AnimateBehavior, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(AnimateBehavior), "animRot");
            this.animateScaleNodes = new ChoiceList<AnimateZoomBehavior, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(AnimateZoomBehavior), "animScale");
            this.commandNodes = new ChoiceList<CommandBehavior, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(CommandBehavior), "cmd");
            this.setNodes = new ChoiceList<SetAnimation, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(SetAnimation), "set");
            this.audioNodes = new ChoiceList<AudioMediaNode, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(AudioMediaNode), "audio");
            this.videoNodes = new ChoiceList<VideoMediaNode, ElementBase>(this.children);
            this.RegisterChoice("ChoiceList0", typeof(VideoMediaNode), "video");
        }

        /// <summary>
        /// Both WriteElement overloads pass the PresentationML 2006 main namespace to
        /// WriteElementCore; this one also forwards declareNamespaces.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
            this.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// The element has no attributes of its own to write.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer) {
        }

        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            this.WriteChildElements(writer, context);
        }

        /// <summary>
        /// Writes the children in the order the children list holds them, and a newline precedes
        /// each entry. A null entry produces only its newline. Each element name comes from
        /// GetElementName with the child's runtime type under "ChoiceList0". A TimingNode child
        /// therefore gets the name paired with TimingNode in ClearState, which is "seq".
        /// </summary>
        public void WriteChildElements(System.IO.TextWriter writer, WriteContext context) {
            // A null children list writes nothing at all.
            if ((this.children != null)) {
                // The explicit enumerator and finally block dispose the enumerator even if a
                // child's Write throws.
                System.Collections.Generic.IEnumerator<ElementBase> enumerator = this.children.GetEnumerator();
                try {
                    for (; enumerator.MoveNext(); ) {
                        ElementBase child;
                        child = enumerator.Current;
                        writer.Write("\n");
                        if ((child != null)) {
                            child.Write(writer, this.GetElementName("ChoiceList0", child.GetType()), "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                        }
                    }
                }
                finally {
                    if ((enumerator != null)) {
                        enumerator.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new instance and fills its children list with the result of each child's own
        /// CloneElement. extraData is assigned directly rather than cloned.
        /// </summary>
        public AnimationChildList CloneChildren() {
            AnimationChildList copy = new AnimationChildList();
            {
                System.Collections.Generic.IEnumerator<ElementBase> enumerator = this.children.GetEnumerator();
                try {
                    for (; enumerator.MoveNext(); ) {
                        ElementBase child;
                        child = enumerator.Current;
                        // Children are cloned in order, so a list holding par then anim stays par
                        // then anim in the copy.
                        copy.children.Add(child.CloneElement());
                    }
                }
                finally {
                    if ((enumerator != null)) {
                        enumerator.Dispose();
                    }
                }
            }
            copy.extraData = this.extraData;
            return copy;
        }

        /// <summary>
        /// Callers holding an ElementBase get this element's typed copy through CloneChildren.
        /// </summary>
        public override ElementBase CloneElement() {
            return this.CloneChildren();
        }
    }
}
