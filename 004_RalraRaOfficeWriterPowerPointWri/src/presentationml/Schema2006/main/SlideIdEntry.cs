/*
 * Holds one slide id entry of a presentation's slide list: a numeric id, a relationship id and an
 * optional extension list. The XmlReader constructor reads both ids from the attributes and then
 * walks the child elements. Elements that ProcessElement accepts are skipped, and extLst is parsed
 * into an ExtensionList. The WriteAttributes and WriteChildren overrides serialize the same data
 * back, and CreateCopy duplicates the entry.
 */
using System;
using System.Linq;
using System.Xml;
using SPEM = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	// Complex Type: CT_SlideIdListEntry
	internal partial class SlideIdEntry : ElementBase	
	{
		/// <summary>
		/// Parsed from the unqualified id attribute; idSpecified records whether that attribute was
		/// present and non-empty.
		/// </summary>
		private uint id;
		private bool idSpecified;
		/// <summary>
		/// Holds the value of the id attribute in the relationships namespace, which is exposed as
		/// RelationshipId.
		/// </summary>
		private string embed;
		private bool embedSpecified;
		private SPEM::ExtensionList extLst;

		#region Constructors
		public SlideIdEntry(){}
		public SlideIdEntry(XmlReader reader) : base(reader){
			string tmpId = string.Empty;
			bool isNodeElement = false;
			tmpId = reader.GetAttribute("id", ""); 
				if(tmpId != null && tmpId.Length > 0)
				{
					// The value is parsed with the invariant culture, so a non-numeric or
					// out-of-range value such as "-1" throws from Convert.ToUInt32.
					this.id = System.Convert.ToUInt32(tmpId, System.Globalization.CultureInfo.InvariantCulture);
					this.idSpecified = true;
				}
	
			tmpId = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships"); 
				if(tmpId != null && tmpId.Length > 0)
				{
					this.embed = System.Convert.ToString(tmpId, System.Globalization.CultureInfo.InvariantCulture);
					this.embedSpecified = true;
				}
	
			XmlReader elementReader = reader; 
			while(!elementReader.EOF) 
			{ 
				// After Skip the reader already stands on the next node, so the flag suppresses an
				// extra Read that would pass over that node unexamined.
				if(!isNodeElement)
				{
					elementReader.Read();
				}
				isNodeElement = false;

				if(elementReader.NodeType != XmlNodeType.Element) 
					continue;
             
				isNodeElement = ProcessElement(elementReader);
				if(isNodeElement)
				{
					elementReader.Skip();
					continue;
				}
	
				if(elementReader.LocalName == "extLst")
				{
					// The subtree reader starts before the element, so one Read positions it on
					// extLst before ExtensionList parses it.
					XmlReader elementReader_extLst = (XmlReader)elementReader.ReadSubtree();elementReader_extLst.Read();
						
					extLst = new SPEM::ExtensionList(elementReader_extLst);
				}
			}
		}
		#endregion
		
		#region Events

		protected override void ResetState()
		{
		}

		
		protected override void InitializeState()
		{
		}
		
		
		protected override void ClearState()
		{
		}
	
		#endregion

		public uint Id
		{
			get { return id; }
			set { id = value; }
		}

		public string RelationshipId
		{
			get { return embed; }
			set { embed = value; }
		}
		
		#region Public Methods
		public override void WriteElement(TextWriter writer, string curNodeCalled, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, curNodeCalled, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
		}

		public override void WriteElement(TextWriter writer, string curNodeCalled, WriteContext context)
		{
			this.WriteElementCore(writer, curNodeCalled, "http://schemas.openxmlformats.org/presentationml/2006/main", context);

		}
		
		
			public override void WriteAttributes(TextWriter writer)
			{

				// Both attributes are written whether or not they were present in the input.
				writer.Write(" id=\"");
				WriteValue(writer, id);
				writer.Write("\"");

				writer.Write(" r:id=\"");
				WriteValue(writer, embed);
				writer.Write("\"");

			}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		
				this.WriteExtensions(writer, context);

		}

		public void WriteExtensions(TextWriter text, WriteContext sw)
		{
		// A newline is written even when no extension list follows.
		text.Write("\n");
	
				// Child: extLst
				if(this.extLst != null)
				{
				this.extLst.Write(text, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", sw);
				}
	
		}
		
		#endregion
		
		public SlideIdEntry CreateCopy()
		{
			SlideIdEntry tempSlideIdEntry = new SlideIdEntry();
			
			// Copy member variables
				tempSlideIdEntry.id = this.id;
				tempSlideIdEntry.idSpecified = this.idSpecified;
				tempSlideIdEntry.embed = this.embed;
				tempSlideIdEntry.embedSpecified = this.embedSpecified;
			// An absent extension list stays null in the copy; a present one is duplicated through
			// CloneExtensionList.
			if(this.extLst != null)
			{
				tempSlideIdEntry.extLst = this.extLst.CloneExtensionList();
			}
	
			return tempSlideIdEntry;
		}

		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}
	}// End of Class 
} // Namespace 
