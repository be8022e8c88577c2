using System.IO;
using System.Xml;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class ShowProperties : ElementBase
	{
		public ShowProperties()
		{
		}

		/// <summary>
		/// Each attribute sets its specified flag only when present and non-empty, so output
		/// reproduces what the source actually contained.
		/// </summary>
		public ShowProperties(XmlReader reader) : base(reader)
		{
			string attribute = reader.GetAttribute("bw", "");
			if (attribute != null && attribute.Length > 0)
			{
				this.blackAndWhite = OnOffConverter.Parse(attribute);
				this.blackAndWhiteSpecified = true;
			}
			attribute = reader.GetAttribute("showCaptions", "");
			if (attribute != null && attribute.Length > 0)
			{
				this.showCaptions = OnOffConverter.Parse(attribute);
				this.showCaptionsSpecified = true;
			}
			attribute = reader.GetAttribute("layout", "");
			if (attribute != null && attribute.Length > 0)
			{
				this.layout = LayoutConverter.Parse(attribute);
				this.layoutSpecified = true;
			}
			attribute = reader.GetAttribute("frame", "");
			if (attribute != null && attribute.Length > 0)
			{
				this.frame = FrameConverter.Parse(attribute);
				this.frameSpecified = true;
			}
			XmlReader current = reader;
			// Set after Skip() so the loop does not call Read() again and miss the sibling Skip()
			// already landed on.
			bool skipped = false;
			while (!current.EOF)
			{
				if (!skipped)
				{
					current.Read();
				}
				skipped = false;
				if (current.NodeType == XmlNodeType.Element)
				{
					skipped = this.ProcessElement(current);
					if (skipped)
					{
						current.Skip();
					}
					else if (current.LocalName == "extLst")
					{
						// The extension list is read through its own subtree reader so its parser
						// cannot move past the end of "extLst".
						XmlReader subtree = current.ReadSubtree();
						subtree.Read();
						this.extensionList = new ExtensionList(subtree);
					}
				}
			}
		}

		protected override void ResetState()
		{
			// bw and showCaptions default to false; WriteAttributes compares against the same
			// parsed "false", so the two places must stay in step.
			this.blackAndWhite = OnOffConverter.Parse("false");
			this.showCaptions = OnOffConverter.Parse("false");
			this.layout = LayoutConverter.Default();
			this.frame = FrameConverter.Default();
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool isRoot)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, isRoot);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
			// An attribute is emitted when its value is not the default or it was present when
			// read.
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.blackAndWhite, OnOffConverter.Parse("false"))) || this.blackAndWhiteSpecified)
			{
				writer.Write(" bw=\"");
				ElementBase.WriteValue(writer, this.blackAndWhite);
				writer.Write("\"");
			}
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.showCaptions, OnOffConverter.Parse("false"))) || this.showCaptionsSpecified)
			{
				writer.Write(" showCaptions=\"");
				ElementBase.WriteValue(writer, this.showCaptions);
				writer.Write("\"");
			}
			if (LayoutConverter.NotEqual(this.layout, LayoutConverter.Default()) || this.layoutSpecified)
			{
				writer.Write(" layout=\"");
				ElementBase.WriteValue(writer, this.layout);
				writer.Write("\"");
			}
			if (FrameConverter.NotEqual(this.frame, FrameConverter.Default()) || this.frameSpecified)
			{
				writer.Write(" frame=\"");
				ElementBase.WriteValue(writer, this.frame);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteExtensions(writer, context);
		}

		public void WriteExtensions(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.extensionList != null)
			{
				this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public ShowProperties CreateCopy()
		{
			ShowProperties copy = new ShowProperties();
			copy.blackAndWhite = this.blackAndWhite;
			copy.blackAndWhiteSpecified = this.blackAndWhiteSpecified;
			copy.showCaptions = this.showCaptions;
			copy.showCaptionsSpecified = this.showCaptionsSpecified;
			copy.layout = this.layout;
			copy.layoutSpecified = this.layoutSpecified;
			copy.frame = this.frame;
			copy.frameSpecified = this.frameSpecified;
			// The extension list is cloned rather than shared, so editing the copy leaves the
			// original unchanged.
			copy.extensionList = (this.extensionList != null) ? this.extensionList.CloneExtensionList() : null;
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return this.CreateCopy();
		}
	}
}
