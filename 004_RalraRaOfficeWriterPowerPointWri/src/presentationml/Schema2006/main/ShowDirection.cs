using System.IO;
using System.Xml;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class ShowDirection : ElementBase
	{
		public ShowDirection()
		{
		}

		/// <summary>
		/// Reads only the "dir" attribute; an absent or empty value leaves the direction unset and
		/// the flag false, so it is not written back.
		/// </summary>
		public ShowDirection(XmlReader reader) : base(reader)
		{
			string attribute = reader.GetAttribute("dir", "");
			if (attribute != null && attribute.Length > 0)
			{
				this.direction = DirectionConverter.Parse(attribute);
				this.directionSpecified = true;
			}
			XmlReader current = reader;
			// When Skip() has already moved to the next node, the following Read() is suppressed
			// so that node is not passed over.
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
				}
			}
		}

		protected override void ResetState()
		{
			this.direction = DirectionConverter.Default();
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
			// Writes the attribute when it differs from the default or was present in the source,
			// so an explicit default value survives a round trip.
			if (DirectionConverter.NotEqual(this.direction, DirectionConverter.Default()) || this.directionSpecified)
			{
				writer.Write(" dir=\"");
				ElementBase.WriteValue(writer, this.direction);
				writer.Write("\"");
			}
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		}

		/// <summary>
		/// Copies the value and its specified flag together; dropping the flag would lose an
		/// explicitly written default on save.
		/// </summary>
		public ShowDirection CreateCopy()
		{
			ShowDirection copy = new ShowDirection();
			copy.direction = this.direction;
			copy.directionSpecified = this.directionSpecified;
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return this.CreateCopy();
		}
	}
}
