/*
 * Models a placeholder shape element. The reader constructor parses the type, orient, sz, idx and
 * hasCustomPrompt attributes and an optional extension list, Clone copies the element, and the
 * output methods write it back as XML. Each attribute pairs a value with a Specified flag, and
 * WriteAttributes writes an attribute only when its value differs from ResetState's default or the
 * source supplied it.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	/// <summary>
	/// PlaceholderShape
	/// </summary>
	internal partial class PlaceholderShape : ElementBase
	{
		public PlaceholderShape() {}

		public PlaceholderShape(XmlReader reader) : base(reader)
		{
			// Read the attributes of the xml node.


			string text;
			text = reader.GetAttribute( "type", "" );
			if ( text != null )
			{
				if ( text.Length > 0 )
				{
					this.placeholderType = PlaceholderType.Parse( text );
					 this.placeholderTypeSpecified = true;
				}
			}

			text = reader.GetAttribute( "orient", "" );
			if ( text != null )
			{
				if ( text.Length > 0 )
				{
					this.orientation = PlaceholderOrientation.Parse( text );
					 this.orientationSpecified = true;
				}
			}

			text = reader.GetAttribute( "sz", "" );
			if ( text != null )
			{
				if ( text.Length > 0 )
				{
					this.size = PlaceholderSize.Parse( text );
					 this.sizeSpecified = true;
				}
			}

			text = reader.GetAttribute( "idx", "" );
			if ( text != null )
			{
				if ( text.Length > 0 )
				{
					// Convert.ToUInt32 with the invariant culture throws for non-numeric text, for
					// negative numbers such as "-1", and for values above 4294967295. A bad idx
					// therefore makes the whole constructor fail.
					this.index = Convert.ToUInt32( text, CultureInfo.InvariantCulture );
					 this.indexSpecified = true;
				}
			}

			text = reader.GetAttribute( "hasCustomPrompt", "" );
			if ( text != null )
			{
				if ( text.Length > 0 )
				{
					this.hasCustomPrompt = BooleanConverter.Parse( text );
					 this.hasCustomPromptSpecified = true;
				}
			}
			// Read the contents of the node.

			XmlReader childReader;
			bool isSkipped = false;

			// When ProcessElement claims a node, Skip has already advanced the reader, so
			// isSkipped suppresses the next Read and no node is passed over.
			while ( !reader.EOF )
			{
				if ( !isSkipped )
					reader.Read();
				isSkipped = false;
				if ( reader.NodeType == XmlNodeType.Element )
				{
					childReader = null;
					isSkipped = ProcessElement( reader );
					if ( !isSkipped )
					{
						// Only extLst is recognised and is stored as a ModifiableExtensionList;
						// other child names are not stored.
						switch ( reader.LocalName )
						{
							case "extLst":
								childReader = reader.ReadSubtree();
								childReader.Read();
								extensionList = new ModifiableExtensionList(childReader);
								break;
						}
					}
					else reader.Skip();
				}
			}
		}
		
		public PlaceholderShape Clone()
		{
            PlaceholderShape result = new PlaceholderShape();
            result.placeholderType = this.placeholderType;
            result.placeholderTypeSpecified = this.placeholderTypeSpecified;
            result.orientation = this.orientation;
            result.orientationSpecified = this.orientationSpecified;
            result.size = this.size;
            result.sizeSpecified = this.sizeSpecified;
            result.index = this.index;
            result.indexSpecified = this.indexSpecified;
            result.hasCustomPrompt = this.hasCustomPrompt;
            result.hasCustomPromptSpecified = this.hasCustomPromptSpecified;
            // Type, orientation, size, index and flags are assigned directly. The extension list
            // is replaced by its CloneWithExtensions result, or stays null when there is none.
            result.extensionList = this.extensionList == null ? null : this.extensionList.CloneWithExtensions();
            return result;
        }
		
		public override ElementBase CloneElement() { return Clone(); }

		/// Sets default attribute values.
		protected override void ResetState()
		{
            // WriteAttributes compares against these defaults, so an attribute still equal to its
            // default and not marked Specified is omitted from the output.
            this.placeholderType = PlaceholderType.GetDefault();
            this.orientation = PlaceholderOrientation.GetDefault();
            this.size = PlaceholderSize.GetDefault();
            this.index = Convert.ToUInt32( "0", CultureInfo.InvariantCulture );
            this.hasCustomPrompt = BooleanConverter.Parse( "false" );

		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		#region Output
		public override void WriteElement(TextWriter writer, string nodeName, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, nodeName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
		}

		/// <summary>
		/// Writes element attributes.
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			if (PlaceholderType.NotEqual(placeholderType, PlaceholderType.GetDefault()) || placeholderTypeSpecified)
			{
				writer.Write(" type=\"");
				ElementBase.WriteValue(writer, placeholderType);
				writer.Write("\"");
			}

			if (PlaceholderOrientation.NotEqual(orientation, PlaceholderOrientation.GetDefault()) || orientationSpecified)
			{
				writer.Write(" orient=\"");
				ElementBase.WriteValue(writer, orientation);
				writer.Write("\"");
			}

			if (PlaceholderSize.NotEqual(size, PlaceholderSize.GetDefault()) || sizeSpecified)
			{
				writer.Write(" sz=\"");
				ElementBase.WriteValue(writer, size);
				writer.Write("\"");
			}

			// Example: an index of 0 that was never set writes no idx, and an index of 0 read from
			// idx="0" writes idx="0" because indexSpecified is true. An index of 3 writes idx="3"
			// whatever the flag holds.
			if (index != Convert.ToUInt32("0", CultureInfo.InvariantCulture) || indexSpecified)
			{
				writer.Write(" idx=\"");
				ElementBase.WriteValue(writer, index);
				writer.Write("\"");
			}

			if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(hasCustomPrompt, BooleanConverter.Parse("false"))) || hasCustomPromptSpecified)
			{
				writer.Write(" hasCustomPrompt=\"");
				ElementBase.WriteValue(writer, hasCustomPrompt);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Writes child objects.
		/// </summary>
		/// <param name="writer">The TextWriter to output to</param>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteExtensionList(writer, context);
		}

		public void WriteExtensionList(TextWriter writer, WriteContext state)
		{
			// The newline is written even when there is no extension list to follow.
			writer.Write("\n");
			if (extensionList != null)
			{
				extensionList.Write( writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", state );
			}
		}
		#endregion Output
	}
}
