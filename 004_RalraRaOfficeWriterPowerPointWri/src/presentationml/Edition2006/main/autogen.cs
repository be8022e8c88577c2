/*
 * Reads four PresentationML timing elements from an XmlReader and writes them back as XML text,
 * keeping each parsed child element as an object field. Every reading constructor loops over the
 * element's descendants. It first offers each element to the inherited ProcessElement, which can
 * claim it for skipping, and hands recognised children to their own class through a subtree
 * reader. On output, each element goes to WriteElementCore with the main PresentationML namespace,
 * while WriteAttributes and WriteChildren emit attributes and children in a fixed order. Clone
 * builds the copy that CloneElement returns, copying child objects through their own copy methods.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
	using System.Xml;
	using System.IO;
	using RalraRa.OfficeWriter.PowerPointWriter.Parser;


	internal partial class SoundTiming : ElementBase {
		public override ElementBase CloneElement() { return Clone();}
		public SoundTiming() {}
		/// <summary>
		/// An stSnd child becomes an AudioNode and an endSnd child is kept as a SkippedElement;
		/// each sets soundKind, so the last one read wins. Example: stSnd followed by endSnd leaves
		/// soundKind at EndSound, and only endSnd is written back.
		/// </summary>
		public SoundTiming(XmlReader reader) : base(reader) {
			bool skipped = false;
			XmlReader sub;
			while(!reader.EOF) {
				// After Skip the reader already sits on the next node, so the skipped flag
				// suppresses the Read that would otherwise pass over that node unexamined.
				if (!skipped) reader.Read();
				skipped = false;
				// Text, whitespace and end tags are ignored, and children are matched by LocalName
				// alone, so the namespace prefix is not checked.
				if (reader.NodeType != XmlNodeType.Element) continue;
				skipped = this.ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}
				if ((reader.LocalName== "stSnd")) {
					// ReadSubtree confines the child parser to this element, and the Read moves
					// the new reader from its initial state onto the child's start tag before the
					// child constructor runs.
					sub = reader.ReadSubtree();
					sub.Read();
					startSound = new AudioNode(sub);
soundKind=SoundTiming.SoundEventKind.StartSound;
					continue;
				}
				if ((reader.LocalName== "endSnd")) {
					sub = reader.ReadSubtree();
					sub.Read();
					endSound = new SkippedElement(sub);
soundKind=SoundTiming.SoundEventKind.EndSound;
					continue;
				}
			}
		}

		protected override void ResetState() {
		}

		protected override void InitializeState() {
		}

		protected override void ClearState() {
		}

		public override void WriteElement(TextWriter writer, string elementName, Parser.WriteContext context, bool topLevel) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
		}

		public override void WriteElement(TextWriter writer, string elementName, Parser.WriteContext context) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer) {
		}

		/// <summary>
		/// Both writers are called, but each writes only when soundKind names its own child, so at
		/// most one of stSnd and endSnd is output.
		/// </summary>
		public override void WriteChildren(TextWriter writer, Parser.WriteContext context) {
			this.WriteStartSound(writer, context);
			this.WriteEndSound(writer, context);
		}

		public void WriteStartSound(TextWriter writer, Parser.WriteContext context) {
			// The newline is written only when the kind matches; a matching kind with a null
			// startSound still emits the newline but no element.
			if (soundKind == SoundTiming.SoundEventKind.StartSound) {
				writer.Write("\n");
				if (startSound!=null) {
					startSound.Write(writer, "stSnd", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}

		public void WriteEndSound(TextWriter writer, Parser.WriteContext context) {
			if (soundKind == SoundTiming.SoundEventKind.EndSound) {
				writer.Write("\n");
				if (endSound!=null) {
					endSound.Write(writer, "endSnd", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
				}
			}
		}

		/* Function for DeepClone() */
		public SoundTiming Clone() {
			// soundKind is copied along with both children so the clone writes the same single
			// child as this instance.
			SoundTiming ret = new SoundTiming();
			ret.startSound = startSound ==null?null:startSound.CloneAudio();
			ret.endSound  = endSound  ==null?null:endSound.CreateEmpty();
			ret.soundKind = soundKind;
			return ret;
		}
	}

	internal partial class ParallelTiming : ElementBase {
		public override ElementBase CloneElement() { return Clone();}
		public ParallelTiming() {}
		/// <summary>
		/// Only cTn is recognised here; a parsed cTn replaces whatever commonTimeNode held before.
		/// </summary>
		public ParallelTiming(XmlReader reader) : base(reader) {
			bool skipped = false;
			XmlReader sub;
			while(!reader.EOF) {
				if (!skipped) reader.Read();
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element) continue;
				skipped = this.ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}
				if ((reader.LocalName== "cTn")) {
					sub = reader.ReadSubtree();
					sub.Read();
					commonTimeNode = new CommonTimeNode(sub);
				}
			}
		}

		protected override void ResetState() {
		}

		protected override void InitializeState() {
			// Supplies a default CommonTimeNode, so when this runs there is a cTn to write even
			// though none was parsed.
			this.commonTimeNode =new CommonTimeNode();
		}

		protected override void ClearState() {
		}

		public override void WriteElement(TextWriter writer, string elementName, Parser.WriteContext context, bool topLevel) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
		}

		public override void WriteElement(TextWriter writer, string elementName, Parser.WriteContext context) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer) {
		}

		public override void WriteChildren(TextWriter writer, Parser.WriteContext context) {
			this.WriteCommonTiming(writer, context);
		}

		public void WriteCommonTiming(TextWriter writer, Parser.WriteContext context) {
			// The newline is written whether or not commonTimeNode is null.
			writer.Write("\n");
			if (commonTimeNode!=null) {
				commonTimeNode.Write(writer, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		/* Function for DeepClone() */
		public ParallelTiming Clone() {
			// The cTn child is this element's only state, so it is the only field copied.
			ParallelTiming ret = new ParallelTiming();
			ret.commonTimeNode  = commonTimeNode ==null?null:commonTimeNode.Copy();
			return ret;
		}
	}

	internal partial class TimingNode : ElementBase {
		public override ElementBase CloneElement() { return Clone();}
		public TimingNode() {}
		public TimingNode(XmlReader reader) : base(reader) {
			// Attributes are read before the loop because the first Read moves the reader off the
			// start tag, after which GetAttribute no longer sees them; the empty namespace
			// argument matches unprefixed attributes only.
			string temp = reader.GetAttribute("concurrent", "");
				if(temp != null) {
					// An empty value counts as absent: concurrent="" leaves concurrentSpecified
					// false, so WriteAttributes drops the attribute on output.
					if (temp.Length > 0) {
					concurrent=RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(temp);
					concurrentSpecified=true;
					}
					else {
						concurrentSpecified=false;
					}
				}
				else concurrentSpecified=false;
				// prevAc and nextAc follow the same pattern, parsed by their own value types
				// instead of BooleanConverter.
				temp = reader.GetAttribute("prevAc", "");
				if(temp != null) {
					if (temp.Length > 0) {
					prevAc=PrevAcValue.Parse(temp);
					prevAcSpecified=true;
					}
					else {
						prevAcSpecified=false;
					}
				}
				else prevAcSpecified=false;
				temp = reader.GetAttribute("nextAc", "");
				if(temp != null) {
					if (temp.Length > 0) {
					nextAc=NextAcValue.Parse(temp);
					nextAcSpecified=true;
					}
					else {
						nextAcSpecified=false;
					}
				}
				else nextAcSpecified=false;
			XmlReader sub;
			bool skipped = false;
			while(!reader.EOF) {
				if (!skipped) reader.Read();
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element) continue;
				skipped = this.ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}
				// cTn, prevCondLst and nextCondLst each overwrite the field they fill, so a
				// repeated child keeps its last occurrence.
				if ((reader.LocalName== "cTn")) {
					sub = reader.ReadSubtree();
					sub.Read();
					commonTimeNode = new CommonTimeNode(sub);
					continue;
				}
				if ((reader.LocalName== "prevCondLst")) {
					sub = reader.ReadSubtree();
					sub.Read();
					prevConditions = new ConditionList(sub);
					continue;
				}
				if ((reader.LocalName== "nextCondLst")) {
					sub = reader.ReadSubtree();
					sub.Read();
					nextConditions = new ConditionList(sub);
					continue;
				}
			}
		}

		protected override void ResetState() {
				// Clearing the flags means no attribute is written until one is parsed or set.
				concurrentSpecified = false;
				prevAcSpecified = false;
				nextAcSpecified = false;
		}

		protected override void InitializeState() {
			this.commonTimeNode =new CommonTimeNode();
		}

		protected override void ClearState() {
		}

		public override void WriteElement(TextWriter writer, string elementName, Parser.WriteContext context, bool topLevel) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
		}

		public override void WriteElement(TextWriter writer, string elementName, Parser.WriteContext context) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer) {
			// Each attribute is written only when its Specified flag is set, in the order
			// concurrent, prevAc, nextAc, as a leading space, the name and the quoted value.
			if (concurrentSpecified) {
				writer.Write(" concurrent=\"");
				ElementBase.WriteValue(writer, concurrent);
				writer.Write("\"");
			}
			if (prevAcSpecified) {
				writer.Write(" prevAc=\"");
				ElementBase.WriteValue(writer, prevAc);
				writer.Write("\"");
			}
			if (nextAcSpecified) {
				writer.Write(" nextAc=\"");
				ElementBase.WriteValue(writer, nextAc);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Children are written in the order cTn, prevCondLst, nextCondLst; each writer emits a
		/// newline first even when its field is null.
		/// </summary>
		public override void WriteChildren(TextWriter writer, Parser.WriteContext context) {
			this.WriteCommonTiming(writer, context);
			this.WritePrevCondList(writer, context);
			this.WriteNextCondList(writer, context);
		}

		public void WriteCommonTiming(TextWriter writer, Parser.WriteContext context) {
			writer.Write("\n");
			if(commonTimeNode!=null) {
				commonTimeNode.Write(writer, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WritePrevCondList(TextWriter writer, Parser.WriteContext context) {
			writer.Write("\n");
			if(prevConditions!=null) {
				prevConditions.Write(writer, "prevCondLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteNextCondList(TextWriter writer, Parser.WriteContext context) {
			writer.Write("\n");
			if(nextConditions!=null) {
				nextConditions.Write(writer, "nextCondLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		/* Function for DeepClone() */
		public TimingNode Clone() {
			TimingNode ret = new TimingNode();
			// A value is copied only when flagged; an unflagged field stays at its default in the
			// clone, which writes identically because WriteAttributes skips it.
			if (concurrentSpecified) {
				ret.concurrentSpecified = true;
				ret.concurrent= concurrent;
			}
			if (prevAcSpecified) {
				ret.prevAcSpecified = true;
				ret.prevAc= prevAc;
			}
			if (nextAcSpecified) {
				ret.nextAcSpecified = true;
				ret.nextAc= nextAc;
			}
			// Child nodes and condition lists are copied through their own copy methods, and null
			// children stay null.
			ret.commonTimeNode  = commonTimeNode ==null?null:commonTimeNode.Copy();
			ret.prevConditions  = prevConditions ==null?null:prevConditions.CloneConditions();
			ret.nextConditions  = nextConditions ==null?null:nextConditions.CloneConditions();
			return ret;
		}
	}

	internal partial class SequenceTiming : ElementBase {
		public override ElementBase CloneElement() { return Clone();}
		public SequenceTiming() {}
		/// <summary>
		/// Reading, writing and cloning here match ParallelTiming: only a cTn child is recognised,
		/// and it replaces the current commonTimeNode.
		/// </summary>
		public SequenceTiming(XmlReader reader) : base(reader) {
			bool skipped = false;
			XmlReader sub;
			while(!reader.EOF) {
				if (!skipped) reader.Read();
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element) continue;
				skipped = this.ProcessElement(reader);
				if (skipped) {
					reader.Skip();
					continue;
				}
				if ((reader.LocalName== "cTn")) {
					sub = reader.ReadSubtree();
					sub.Read();
					commonTimeNode = new CommonTimeNode(sub);
				}
			}
		}

		protected override void ResetState() {
		}

		protected override void InitializeState() {
			// Supplies a default CommonTimeNode, so when this runs there is a cTn to write even if
			// none was parsed.
			this.commonTimeNode =new CommonTimeNode();
		}

		protected override void ClearState() {
		}

		public override void WriteElement(TextWriter writer, string elementName, Parser.WriteContext context, bool topLevel) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
		}

		public override void WriteElement(TextWriter writer, string elementName, Parser.WriteContext context) {
			this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer) {
		}

		public override void WriteChildren(TextWriter writer, Parser.WriteContext context) {
			this.WriteCommonTiming(writer, context);
		}

		public void WriteCommonTiming(TextWriter writer, Parser.WriteContext context) {
			// The newline is written whether or not commonTimeNode is null.
			writer.Write("\n");
			if (commonTimeNode!=null) {
				commonTimeNode.Write(writer, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		/* Function for DeepClone() */
		public SequenceTiming Clone() {
			// Only the cTn child is copied, since it is the element's sole state.
			SequenceTiming ret = new SequenceTiming();
			ret.commonTimeNode  = commonTimeNode ==null?null:commonTimeNode.Copy();
			return ret;
		}
	}
}
