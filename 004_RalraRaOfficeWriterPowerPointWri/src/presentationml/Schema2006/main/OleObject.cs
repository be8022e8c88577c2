/*
 * Models a PresentationML OLE object element. It reads five optional attributes and the extLst and
 * pic children from an XmlReader, writes them back, and deep-copies them. Each attribute has a
 * value field plus a Specified flag, and parsing sets the flag only for a non-empty attribute.
 * WriteAttributes and DeepCopy use these flags to decide what to emit or copy, so values that were
 * parsed round-trip while unset ones stay out of the output.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	/// <summary>
	/// Class OleObject.
	/// </summary>
	internal partial class OleObject : ElementBase
	{
		public OleObject()
		{
		}

		public OleObject(XmlReader reader) : base(reader)
		{
			// An attribute that is missing or empty counts as absent: its field and flag are left
			// untouched.
			string value = reader.GetAttribute("name", "");
			if (value != null && value.Length > 0)
			{
				name = Convert.ToString(value, CultureInfo.InvariantCulture);
				nameSpecified = true;
			}
			value = reader.GetAttribute("showAsIcon", "");
			if (value != null && value.Length > 0)
			{
				showAsIcon = OnOffConverter.Parse(value);
				showAsIconSpecified = true;
			}
			// Unlike the other attributes, id is looked up in the relationships namespace rather
			// than the empty one.
			value = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			if (value != null && value.Length > 0)
			{
				relationshipId = Convert.ToString(value, CultureInfo.InvariantCulture);
				relationshipIdSpecified = true;
			}
			value = reader.GetAttribute("imgW", "");
			if (value != null && value.Length > 0)
			{
				// Convert.ToInt32 with the invariant culture throws on text that is not a whole
				// number within Int32 range, so imgW="12.5" aborts parsing.
				imageWidth = Convert.ToInt32(value, CultureInfo.InvariantCulture);
				imageWidthSpecified = true;
			}
			value = reader.GetAttribute("imgH", "");
			if (value != null && value.Length > 0)
			{
				imageHeight = Convert.ToInt32(value, CultureInfo.InvariantCulture);
				imageHeightSpecified = true;
			}

			// Attributes are read first, while the reader is still on the start tag, because the
			// child loop moves it away. The skipped flag keeps the next pass from calling Read
			// past the node that Skip landed on.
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
				skipped = ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
				}
				else if (reader.LocalName == "extLst")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					extensionList = new ExtensionList(subtree);
				}
				else if (reader.LocalName == "pic")
				{
					XmlReader subtree = reader.ReadSubtree();
					subtree.Read();
					picture = new PictureShape(subtree);
				}
			}
		}

		/// <summary>
		/// Returns name and showAsIcon to their defaults and clears three Specified flags, leaving
		/// nameSpecified and showAsIconSpecified as they are.
		/// </summary>
		protected override void ResetState()
		{
			name = "";
			showAsIcon = OnOffConverter.Parse("false");
			relationshipIdSpecified = false;
			imageWidthSpecified = false;
			imageHeightSpecified = false;
		}

		protected override void InitializeState()
		{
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
			// name is written when it is non-empty or when it came from the input.
			if (name != "" || nameSpecified)
			{
				writer.Write(" name=\"");
				WriteValue(writer, name);
				writer.Write("\"");
			}
			// showAsIcon follows the same rule, comparing against the value OnOffConverter parses
			// from "false".
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(showAsIcon, OnOffConverter.Parse("false"))) || showAsIconSpecified)
			{
				writer.Write(" showAsIcon=\"");
				WriteValue(writer, showAsIcon);
				writer.Write("\"");
			}
			// The relationship id and the image sizes have no default to compare against, so each
			// is written only when its flag is set.
			if (relationshipIdSpecified)
			{
				writer.Write(" r:id=\"");
				WriteValue(writer, relationshipId);
				writer.Write("\"");
			}
			if (imageWidthSpecified)
			{
				writer.Write(" imgW=\"");
				WriteValue(writer, imageWidth);
				writer.Write("\"");
			}
			if (imageHeightSpecified)
			{
				writer.Write(" imgH=\"");
				WriteValue(writer, imageHeight);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// The call order fixes the output child order: extLst, then pic.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			WriteExtensionList(writer, context);
			WritePictureElement(writer, context);
		}

		public void WriteExtensionList(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (extensionList != null)
			{
				extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public void WritePictureElement(TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (picture != null)
			{
				picture.Write(writer, "pic", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
			}
		}

		public OleObject DeepCopy()
		{
			OleObject copy = new OleObject();
			copy.name = name;
			copy.nameSpecified = nameSpecified;
			copy.showAsIcon = showAsIcon;
			copy.showAsIconSpecified = showAsIconSpecified;
			// Unset optional values are not copied, so the copy keeps its own defaults for them.
			// The children are cloned through their own copy methods, and null children stay null.
			if (relationshipIdSpecified)
			{
				copy.relationshipIdSpecified = true;
				copy.relationshipId = relationshipId;
			}
			if (imageWidthSpecified)
			{
				copy.imageWidthSpecified = true;
				copy.imageWidth = imageWidth;
			}
			if (imageHeightSpecified)
			{
				copy.imageHeightSpecified = true;
				copy.imageHeight = imageHeight;
			}
			copy.extensionList = extensionList == null ? null : extensionList.CloneExtensionList();
			copy.picture = picture == null ? null : picture.CloneShape();
			return copy;
		}

		public override ElementBase CloneElement()
		{
			return DeepCopy();
		}
	}
}
