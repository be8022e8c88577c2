/*
 * Reads and writes a DrawingML picture fill that holds one blip child. The XmlReader constructor
 * walks the element's content and hands each child element to the base class first. It builds a
 * Blip from a "blip" child. The write methods emit the element in the drawingml main namespace
 * with no attributes and the blip as its only child. Copy and both clone entry points return a
 * copy with its own Blip.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Provides the non-default values for the Blip properties of a picture.
	/// </summary>
	internal partial class BlipFill : ElementBase, IAutoNumberBullet, IElementWriter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BlipFill"/> class.
		/// </summary>
		public BlipFill() : base()
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BlipFill"/> class by using the specified <see cref="System.Xml.XmlReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Xml.XmlReader"/> to parse.</param>
		public BlipFill(System.Xml.XmlReader reader) : base(reader)
		{
			XmlReader currentReader = reader;
			bool didParse = false;
			// Each pass reads one node unless the previous pass called Skip, which has already
			// moved the reader to the next sibling; reading again would drop that node.
			while (!(currentReader.EOF))
			{
				if (!(didParse))
				{
					currentReader.Read();
				}
				didParse = false;
				if (currentReader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// An element the base class accepts is skipped whole, so its descendants never
				// reach the switch below.
				if (didParse = base.ProcessElement(currentReader))
				{
					currentReader.Skip();
					continue;
				}
				switch (currentReader.LocalName)
				{
					case "blip":
						// A subtree reader keeps Blip's parsing inside this element, and its first
						// Read places it on the blip start tag. A second blip child replaces the
						// first.
						XmlReader groupProps = currentReader.ReadSubtree();
						groupProps.Read();
						blip = new Blip(groupProps);
						break;
				}
			}
		}

		protected override void ResetState()
		{
		}

		protected override void InitializeState()
		{
			// An empty Blip here means WriteContent has a blip child to emit even when none was
			// parsed.
			blip = new Blip();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}

		/// <summary>
		/// Forwards the interface's bool as the declareNamespaces argument.
		/// </summary>
		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext constructInfo, bool isCollectionItem)
		{
			this.WriteElement(writer, name, constructInfo, isCollectionItem);
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}

		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext constructInfo)
		{
			this.WriteElement(writer, name, constructInfo);
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
		}

		void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			this.WriteAttributes(writer);
		}

		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			this.WriteContent(writer, context);
		}

		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext constructInfo)
		{
			this.WriteChildren(writer, constructInfo);
		}

		public void WriteContent(System.IO.TextWriter writer, WriteContext constructInfo)
		{
			writer.Write("\n");
			if (blip != null)
			{
				blip.Write(writer, "blip", "http://schemas.openxmlformats.org/drawingml/2006/main", constructInfo);
			}
		}

		public BlipFill Copy()
		{
			BlipFill devOperationClone = new BlipFill();
			// Copies the Blip through its own Copy so the clone shares no child with the source; a
			// null blip stays null.
			devOperationClone.blip = blip == null ? null : blip.Copy();
			return devOperationClone;
		}

		IAutoNumberBullet IAutoNumberBullet.Clone2()
		{
			return Copy();
		}

		public override ElementBase CloneElement()
		{
			return Copy();
		}
	}
}
