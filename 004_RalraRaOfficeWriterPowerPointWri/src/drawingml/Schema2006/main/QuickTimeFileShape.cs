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

		public QuickTimeFileShape(System.Xml.XmlReader A_0) : base(A_0)
		{
			var linkValue = A_0.GetAttribute("link", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
			if (null != linkValue)
			{
				// An empty link counts as absent, so HasLink stays false.
				if (linkValue.Length > 0)
				{
					Link = System.Convert.ToString(linkValue, CultureInfo.InvariantCulture);
					HasLink = true;
				}
			}
			
			System.Xml.XmlReader reader = A_0;
			bool skipped = false;
			// The skipped flag matters because Skip already leaves the reader on the next node, so
			// reading again would pass over a sibling element.
			while (!reader.EOF)
			{
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;

				if (System.Xml.XmlNodeType.Element == reader.NodeType)
				{
					skipped = ProcessElement(reader);
					if (true == skipped)
					{
						reader.Skip();
						continue;
					}
					
					switch (reader.LocalName)
					{
						case "extLst":
							// ReadSubtree keeps ExtensionList2 inside extLst, and the first Read
							// puts the subtree reader on the extLst start tag.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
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
		

		void IElementWriter.WriteElement(System.IO.TextWriter A_0, string A_1, WriteContext A_2, bool A_3)
		{
			WriteElement(A_0, A_1, A_2, A_3);
		}
		

		void IElementWriter.WriteElement(System.IO.TextWriter A_0,
		string A_1, WriteContext A_2)
		{
			WriteElement(A_0, A_1, A_2);
		}
		

		void IElementWriter.WriteAttributes(System.IO.TextWriter A_0)
		{
			WriteAttributes(A_0);
		}
		

		void IElementWriter.WriteChildren(System.IO.TextWriter A_0, WriteContext A_1)
		{
			WriteChildren(A_0, A_1);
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
		System.IO.TextWriter A_0, String A_1, WriteContext A_2, bool A_3)
		{
			WriteElementCore(A_0, A_1,
			"http://schemas.openxmlformats.org/drawingml/2006/main", A_2, A_3);
		}
		
		public override void WriteElement(
		System.IO.TextWriter A_0, String A_1, WriteContext A_2)
		{
			WriteElementCore(A_0, A_1,
			"http://schemas.openxmlformats.org/drawingml/2006/main", A_2);
		}
		
		public override void WriteAttributes(System.IO.TextWriter A_0)
		{
			A_0.Write(" r:link=\"");
			ElementBase.WriteValue(A_0, Link);
			A_0.Write("\"");
		}
		
		public override void WriteChildren(System.IO.TextWriter A_0, WriteContext A_1)
		{
			WriteExtensionList(A_0, A_1);
		}
		
		public void WriteExtensionList(
		System.IO.TextWriter A_0, WriteContext A_1)
		{
			// The newline is written even when there is no extension list.
			A_0.Write("\n");
			if (Extensions != null)
			{
				Extensions.Write(A_0, "extLst",
				"http://schemas.openxmlformats.org/drawingml/2006/main", A_1);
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
			// The parameterless constructor is used so that the copy parses nothing.
			QuickTimeFileShape copy = new QuickTimeFileShape();
			copy.Link = Link;
			copy.HasLink = HasLink;
			// The extension list is cloned so the copy and the original never share it; the Link
			// string can be shared.
			copy.Extensions = Extensions == null ? null : Extensions.Clone();
			return copy;
		}
		#endregion
	}
} // End namespace
