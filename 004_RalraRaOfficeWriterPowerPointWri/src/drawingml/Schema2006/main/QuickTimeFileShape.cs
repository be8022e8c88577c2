/*
 * Models a DrawingML quickTimeFile element that points to a QuickTime file through a relationship
 * id. The reader constructor takes that id from the r:link attribute, then walks the element's
 * descendants. The base class gets the first chance to claim each element, and any extLst becomes
 * an ExtensionList2. The write methods emit the element in the DrawingML main namespace with its
 * r:link attribute and optional extension list, and Copy builds the instance that CloneElement
 * returns.
 */
using System;
using System.Globalization;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class QuickTimeFileShape : ElementBase, IDeepCopyable2, IElementWriter
	{
		public QuickTimeFileShape() : base()
		{
		}

		public QuickTimeFileShape(System.Xml.XmlReader xmlReader) : base(xmlReader)
		{
			// The attribute is looked up in the relationships namespace, so a link attribute
			// without that namespace is not read.
			var linkValue = xmlReader.GetAttribute("link", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			if (null != linkValue)
			{
				// An empty attribute is treated like a missing one, which leaves Link null and
				// HasLink false.
				if (linkValue.Length > 0)
				{
					Link = System.Convert.ToString(linkValue, CultureInfo.InvariantCulture);
					HasLink = true;
				}
			}
			
			System.Xml.XmlReader reader = xmlReader;
			// Skip already moves the reader to the next node, so this flag stops the next pass
			// from calling Read and passing over a sibling.
			bool skipped = false;
			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;

				if (System.Xml.XmlNodeType.Element == reader.NodeType)
				{
					// Elements the base class claims are skipped whole, so the switch below never
					// sees their content.
					skipped = ProcessElement(reader);
					if (true == skipped)
					{
						reader.Skip();
						continue;
					}
					
					switch (reader.LocalName)
					{
						case "extLst":
							System.Xml.XmlReader subtree = reader.ReadSubtree();
							// A subtree reader starts before its first node, so this Read moves it
							// onto the extLst start element for the ExtensionList2 constructor.
							subtree.Read();
							Extensions = new ExtensionList2(subtree);
							break;
					}
				}
			}
		}

		#region Functions
		protected override void ResetState()
		{
		}
		

		protected override void InitializeState()
		{
		}
		

		protected override void ClearState()
		{
		}
		

		void IElementWriter.WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElement(writer, name, context, declareNamespaces);
		}
		

		void IElementWriter.WriteElement(System.IO.TextWriter writer,
		string name, WriteContext context)
		{
			WriteElement(writer, name, context);
		}
		

		void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
		{
			WriteAttributes(writer);
		}
		

		void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WriteChildren(writer, context);
		}
		
		#endregion

		#region QuickTimeFile

		/// <summary>
		/// Parses "link"
		/// </summary>
		public String Link;
		public bool HasLink = false;
		public ExtensionList2 Extensions = null;

		public override void WriteElement(
		System.IO.TextWriter writer, String name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name,
			"http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		
		public override void WriteElement(
		System.IO.TextWriter writer, String name, WriteContext context)
		{
			WriteElementCore(writer, name,
			"http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			writer.Write(" r:link=\"");
			ElementBase.WriteValue(writer, Link);
			writer.Write("\"");
		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			WriteExtensionList(writer, context);
		}
		
		public void WriteExtensionList(
		System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (Extensions != null)
			{
				Extensions.Write(writer, "extLst",
				"http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		
		IDeepCopyable2 IDeepCopyable2.CloneElement()
		{
			return Copy();
		}
		
		public override ElementBase CloneElement()
		{
			return Copy();
		}
		
		public QuickTimeFileShape Copy()
		{
			QuickTimeFileShape copy = new QuickTimeFileShape();
			copy.Link = Link;
			copy.HasLink = HasLink;
			// The extension list is cloned so that edits to the copy's list do not reach this
			// instance, while the immutable Link string can be shared.
			copy.Extensions = Extensions == null ? null : Extensions.Clone();
			return copy;
		}
		#endregion
	}
} // End namespace
