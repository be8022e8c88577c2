/*
 * Models the non-visual properties of a PresentationML connector. It reads the cNvPr, cNvCxnSpPr
 * and nvPr children from an XmlReader into three child objects, writes them back in that fixed
 * order under the presentationml main namespace, and deep-copies them. Both parsing and writing
 * hand the real work to the child types, which receive either their own scoped reader or the
 * shared TextWriter and WriteContext.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	/// <summary>
	/// Class ConnectorNonVisualProperties.
	/// </summary>
	internal partial class ConnectorNonVisualProperties : ElementBase
	{
		public ConnectorNonVisualProperties()
		{
		}

		public ConnectorNonVisualProperties(XmlReader reader) : base(reader)
		{
			// skipped records that the previous pass called reader.Skip, which already leaves the
			// reader on the following node; calling Read again would step past that node without
			// examining it.
			bool skipped = false;
			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// Elements that ProcessElement claims are skipped whole. Other names are neither
				// stored nor skipped here, so the loop simply reads on into them. A repeated child
				// name replaces the object parsed before it.
				skipped = ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
				}
				else if (reader.LocalName == "cNvPr")
				{
					// ReadSubtree limits the child constructor to this element, and the extra Read
					// moves the new reader from its initial state onto the element itself.
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					commonProperties = new NonVisualDrawingProperties(subtree);
				}
				else if (reader.LocalName == "cNvCxnSpPr")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					connectorProperties = new NonVisualConnectorProperties(subtree);
				}
				else if (reader.LocalName == "nvPr")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					applicationProperties = new MediaReference(subtree);
				}
			}
		}

		protected override void ResetState()
		{
		}

		/// <summary>
		/// Gives each of the three children an empty object rather than null.
		/// </summary>
		protected override void InitializeState()
		{
			commonProperties = new NonVisualDrawingProperties();
			connectorProperties = new NonVisualConnectorProperties();
			applicationProperties = new MediaReference();
		}

		protected override void ClearState()
		{
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool isRoot)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, isRoot);
		}

		public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
		{
			WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		public override void WriteAttributes(TextWriter writer)
		{
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteCommonProperties(writer, context);
			WriteConnectorProperties(writer, context);
			WriteApplicationProperties(writer, context);
		}

		public void WriteCommonProperties(TextWriter writer, WriteContext context)
		{
			// The newline is written even when the child is null, so an absent child still leaves
			// an empty line in the output.
			writer.Write("\n");
			if (commonProperties != null)
			{
				commonProperties.Write(writer, "cNvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteConnectorProperties(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (connectorProperties != null)
			{
				connectorProperties.Write(writer, "cNvCxnSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WriteApplicationProperties(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (applicationProperties != null)
			{
				applicationProperties.Write(writer, "nvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		/// <summary>
		/// Copies each child through its own copy method and keeps null children null; the media
		/// child uses CloneMedia rather than DeepCopy.
		/// </summary>
		public ConnectorNonVisualProperties DeepCopy()
		{
			ConnectorNonVisualProperties copy = new ConnectorNonVisualProperties();
			copy.commonProperties = commonProperties == null ? null : commonProperties.DeepCopy();
			copy.connectorProperties = connectorProperties == null ? null : connectorProperties.DeepCopy();
			copy.applicationProperties = applicationProperties == null ? null : applicationProperties.CloneMedia();
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return DeepCopy();
		}
	}
}
