using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
	/// <summary>
	/// Reads and writes the sound of a time node, which is either
	/// a start sound or an end sound, as depicted below:
	/// <code>
	/// &lt;stSnd&gt; ... &lt;/stSnd&gt;
	/// &lt;endSnd/&gt;
	/// </code>
	/// Only the element that was read last is written.
	/// </summary>
	internal partial class TimeNodeSounds : ElementBase {

		/// <summary>
		/// Initializes a new instance of <see cref="TimeNodeSounds"/>.
		/// </summary>
		public TimeNodeSounds() {
		}

		/// <summary>
		/// Initializes a new instance of <see cref="TimeNodeSounds"/> from 
		/// the given <paramref name="reader"/>.
		/// </summary>
		/// <param name="reader"></param>
		public TimeNodeSounds(XmlReader reader) : base(reader) {
			// The reader is positioned on this element's start tag; the loop walks its children
			// until the reader reaches the end of input, which a subtree reader signals once the
			// element is consumed.
			XmlReader current = reader;

			bool bAlreadyMovedToNextElement = false;

			while (!current.EOF) {
				// Advance only if the previous element was not skipped already.
				if (bAlreadyMovedToNextElement == false) {
					current.Read();
				}
				bAlreadyMovedToNextElement = false;

				// Text, whitespace and end tags are ignored; only child elements are dispatched.
				if (current.NodeType != XmlNodeType.Element)
					continue;

				// Elements claimed by the base type are skipped completely.
				bAlreadyMovedToNextElement = base.ProcessElement(current);
				if (bAlreadyMovedToNextElement) {
					// Skip already leaves the reader on the next sibling, so the flag suppresses
					// the Read at the top of the loop that would otherwise jump past that sibling.
					current.Skip();
					continue;
				}

				// Handle access to <stSnd>
				if (current.LocalName.Equals("stSnd")) {
					XmlReader branch;
					// A subtree reader confines the child parser to this element; after it is
					// consumed the outer reader sits on the child's end tag and the next Read
					// moves on.
					branch = current.ReadSubtree();
					// The subtree reader starts before the element, so one Read puts it on the
					// start tag the child constructor expects.
					branch.Read();
					this.startSound = new TimeNodeSound(branch);
					// If both sounds appear, the later one decides which is written; the other
					// field keeps its object but is never serialized.
					this.soundKind = SoundEventKind.StartSound;  // 'stSnd' case
				}
				// Handle access to <endSnd>
				else if (current.LocalName.Equals("endSnd")) {
					XmlReader branch;
					branch = current.ReadSubtree();
					branch.Read();
					// The end sound is kept as an unknown element so its content round-trips
					// without being interpreted.
					this.endSound = new UnknownElement(branch);
					this.soundKind = SoundEventKind.EndSound; // 'endSnd' case
				}
			}
		}

		protected override void ResetState() {
		}

		protected override void InitializeState() {
		}

		protected override void ClearState() {
		}

		#region Object Model

		/// <summary>
		/// Writes the xml representation of the object implementing this method.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="name"></param>
		/// <param name="context"></param>
		/// <param name="declareNamespaces"></param>
		public override void WriteElement(
			TextWriter xml, string name, WriteContext context, bool declareNamespaces) {
			WriteElementCore(xml, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter xml, string name, WriteContext context) {
			WriteElementCore(xml, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Serializes the attributes of the implementing object.
		/// </summary>
		/// <param name="xml"></param>
		public override void WriteAttributes(TextWriter xml) {
		}
		
		/// <summary>
		/// Serializes the content of the implementing type.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="context"></param>
		public override void WriteChildren(TextWriter xml, WriteContext context) {
			WriteStartSound(xml, context);
			WriteEndSound(xml, context);
		}

		/// <summary>
		/// Serializes the <code>stSnd</code> element.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="formatter"></param>
		public void WriteStartSound(TextWriter xml, WriteContext formatter) {
			// When neither sound was read, the kind keeps its default and nothing here or in
			// WriteEndSound is written for a kind that matches neither case.
			if (this.soundKind == SoundEventKind.StartSound) {
				// The newline is written even when the sound object is null, so an empty element
				// selected by the kind still adds a line break.
				xml.Write("\n");
				if (this.startSound != null) {
					this.startSound.Write(xml, "stSnd", "http://schemas.openxmlformats.org/presentationml/2006/main", formatter);
				}
			}
		}

		/// <summary>
		/// Serializes the <code>endSnd</code> element.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="formatter"></param>
		public void WriteEndSound(TextWriter xml, WriteContext formatter) {
			if (this.soundKind == SoundEventKind.EndSound) {
				xml.Write("\n");
				if (this.endSound != null) {
					this.endSound.Write(xml, "endSnd", "http://schemas.openxmlformats.org/presentationml/2006/main", formatter);
				}
			}
		}
		#endregion

		public TimeNodeSounds CloneSounds() {
			TimeNodeSounds ret = new TimeNodeSounds();
			#region Content
			// The two sound fields use different copy methods because they have different types;
			// the kind is copied as a value.
			ret.startSound = this.startSound == null ? null : this.startSound.DeepCopy();
			ret.endSound = this.endSound == null ? null : this.endSound.CopyElement();
			ret.soundKind = this.soundKind;
			#endregion
			return ret;
		}

		public override ElementBase CloneElement() {
			return CloneSounds();
		}
	}
}
