using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
	/// <summary>
	/// Reads and writes a time node with previous and next conditions.
	/// Its attributes are <c>concurrent</c>, <c>prevAc</c> and <c>nextAc</c>;
	/// its content is depicted below:
	/// <code>
	///    &lt;cTn&gt; ... &lt;/cTn&gt;
	///    &lt;prevCondLst&gt; ... &lt;/prevCondLst&gt;
	///    &lt;nextCondLst&gt; ... &lt;/nextCondLst&gt;
	/// </code>
	/// </summary>
	internal partial class TimeNodeConditions : ElementBase {
		/// <summary>
		/// Initializes a new instance of <see cref="TimeNodeConditions"/>.
		/// </summary>
		public TimeNodeConditions() {
		}

		/// <summary>
		/// Initializes a new instance of <see cref="TimeNodeConditions"/> from 
		/// the given <paramref name="reader"/>.
		/// </summary>
		/// <param name="reader"></param>
		public TimeNodeConditions(XmlReader reader) : base(reader) {
			XmlReader current = reader;

			string child;
			// An attribute that is absent or empty leaves its presence flag false, so it is not
			// written back; an empty value is dropped rather than preserved.
			if ((child = reader.GetAttribute("prevAc", "")) != null) {
				if (child.Length > 0) {
					this.prevAc = InverseEffect.Parse(child);
					this.prevAcSpecified = true;
				}
			}
			if ((child = reader.GetAttribute("nextAc", "")) != null) {
				if (child.Length > 0) {
					this.nextAc = ModulationEffect.Parse(child);
					this.nextAcSpecified = true;
				}
			}
			if ((child = reader.GetAttribute("concurrent", "")) != null) {
				if (child.Length > 0) {
					this.concurrent = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(child);
					this.concurrentSpecified = true;
				}
			}
			// Attributes are read before the loop because the first Read moves the reader off the
			// element that carries them.
			bool bAlreadyMovedToNextElement = false;

			while (!current.EOF) {
				// Advance only if the previous element was not skipped already.
				if (bAlreadyMovedToNextElement == false) {
					current.Read();
				}
				bAlreadyMovedToNextElement = false;

				if (current.NodeType != XmlNodeType.Element)
					continue;

				// Elements claimed by the base type are skipped completely.
				bAlreadyMovedToNextElement = base.ProcessElement(current);
				if (bAlreadyMovedToNextElement) {
					// Skip already advanced to the next sibling, so the top-of-loop Read is
					// suppressed.
					current.Skip();
					continue;
				}

				// cTn (Common Time Node Data)
				if (current.LocalName == "cTn") {
					XmlReader cTnReader = current.ReadSubtree();
					cTnReader.Read();
					// Each child is parsed through its own subtree reader; a repeated element
					// replaces the previous one.
					this.commonTimeNode = new CommonTimeNode(cTnReader);
				}
				// prevCondLst (Conditions)
				else if (current.LocalName == "prevCondLst") {
					XmlReader prevCondLstReader = current.ReadSubtree();
					prevCondLstReader.Read();
					this.prevConditions = new ConditionList(prevCondLstReader);
				}
				// nextCondLst (Conditions)
				else if (current.LocalName == "nextCondLst") {
					XmlReader nextCondLstReader = current.ReadSubtree();
					nextCondLstReader.Read();
					this.nextConditions = new ConditionList(nextCondLstReader);
				}
			}
		}

		protected override void ResetState() {
			// Only the presence flags are reset; the values stay but are not written while their
			// flags are false.
			this.concurrentSpecified = false;
			this.prevAcSpecified = false;
			this.nextAcSpecified = false;
		}

		protected override void InitializeState() {
			this.commonTimeNode = new CommonTimeNode();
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
		public override void WriteElement(TextWriter xml, string name, WriteContext context, bool declareNamespaces) {
			this.WriteElementCore(xml, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter xml, string name, WriteContext context) {
			this.WriteElementCore(xml, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Serializes the attributes of the implementing object.
		/// </summary>
		/// <param name="xml"></param>
		public override void WriteAttributes(TextWriter xml) {
			// Attributes are written in the order concurrent, prevAc, nextAc, which differs from
			// the order they are read; each appears only if it was present and non-empty on input.
			if (this.concurrentSpecified) {
				xml.Write(" concurrent=\"");
				ElementBase.WriteValue(xml, (object)this.concurrent);
				xml.Write("\"");
			}
			if (this.prevAcSpecified) {
				xml.Write(" prevAc=\"");
				ElementBase.WriteValue(xml, (object)this.prevAc);
				xml.Write("\"");
			}
			if (this.nextAcSpecified) {
				xml.Write(" nextAc=\"");
				ElementBase.WriteValue(xml, (object)this.nextAc);
				xml.Write("\"");
			}
		}
		
		/// <summary>
		/// Serializes the content of the implementing type.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="context"></param>
		public override void WriteChildren(TextWriter xml, WriteContext context) {
			// Content is always written in the order cTn, prevCondLst, nextCondLst, regardless of
			// the order in the input.
			this.WritePreviousTimeNode(xml, context);
			this.WritePrevConditions(xml, context);
			this.WriteNextConditions(xml, context);
		}
		/// <summary>
		/// Serializes the <code>cTn</code> element.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="formatter"></param>
		public void WritePreviousTimeNode(TextWriter xml, WriteContext formatter) {
			// Each write step emits a newline before its element even when the element is null.
			xml.Write("\n");
			if (this.commonTimeNode != null) {
				this.commonTimeNode.Write(xml, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", formatter);
			}
		}
		/// <summary>
		/// Serializes the <code>prevCondLst</code> element.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="formatter"></param>
		public void WritePrevConditions(TextWriter xml, WriteContext formatter) {
			xml.Write("\n");
			if (this.prevConditions != null) {
				this.prevConditions.Write(xml, "prevCondLst", "http://schemas.openxmlformats.org/presentationml/2006/main", formatter);
			}
		}

		/// <summary>
		/// Serializes the <code>nextCondLst</code> element.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="formatter"></param>
		public void WriteNextConditions(TextWriter xml, WriteContext formatter) {
			xml.Write("\n");
			if (this.nextConditions != null) {
				this.nextConditions.Write(xml, "nextCondLst", "http://schemas.openxmlformats.org/presentationml/2006/main", formatter);
			}
		}
		#endregion

		public TimeNodeConditions CloneTimeNodeConditions() {
			TimeNodeConditions ret = new TimeNodeConditions();

			// Values are copied only together with their flags, so an absent attribute stays
			// absent in the clone.
			if (this.concurrentSpecified) {
				ret.concurrentSpecified = true;
				ret.concurrent = this.concurrent;
			}

			if (this.prevAcSpecified) {
				ret.prevAcSpecified = true;
				ret.prevAc = this.prevAc;
			}

			if (this.nextAcSpecified) {
				ret.nextAcSpecified = true;
				ret.nextAc = this.nextAc;
			}
			#region Content
			// Child elements are copied rather than shared, so the clone can be changed
			// independently.
			ret.commonTimeNode = this.commonTimeNode == null ? null : this.commonTimeNode.Clone();
			ret.prevConditions = this.prevConditions == null ? null : this.prevConditions.DeepCopy();
			ret.nextConditions = this.nextConditions == null ? null : this.nextConditions.DeepCopy();
			#endregion
			return ret;
		}

		public override ElementBase CloneElement() {
			return CloneTimeNodeConditions();
		}
	}
}
