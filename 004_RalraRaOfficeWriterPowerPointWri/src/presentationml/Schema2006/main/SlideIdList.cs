/*
 * Holds a presentation's list of slide id entries, kept in document order. The XmlReader
 * constructor collects each sldId child into a SlideIdEntry, and children that ProcessElement
 * accepts are skipped. WriteChildren writes the entries back as sldId elements in the same order,
 * and CreateCopy builds a new list from deep clones of the entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SPEM = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	// Complex Type: CT_SlideIdList
	internal class SlideIdList : ElementBase	
	{
		/// <summary>
		/// Null until the first sldId element is read or ClearState runs, so a parsed list with no
		/// entries leaves it null.
		/// </summary>
		private List<SPEM::SlideIdEntry> sldId;

		#region Constructors
		public SlideIdList()
		{
		}
		public SlideIdList(XmlReader reader) : base(reader){
			XmlReader elementReader = reader;bool isNodeElement = false;
			// Unbounded element sldId
			while(!elementReader.EOF) {
				// Read is skipped after Skip, because Skip has already advanced the reader to the
				// next node.
				if(!isNodeElement)
					elementReader.Read();
				isNodeElement = false;
				if (elementReader.NodeType != XmlNodeType.Element)
					continue;
				isNodeElement = this.ProcessElement (elementReader);
				if (isNodeElement)
				{
					elementReader.Skip();
					continue;
				}
				if(elementReader.LocalName == "sldId")
				{
					if(sldId == null)
					sldId = new List<SPEM::SlideIdEntry>();
					// Each entry is parsed from its own subtree reader, so it cannot read past the
					// end of its sldId element.
					XmlReader elementReader_sldId = (XmlReader)elementReader.ReadSubtree();elementReader_sldId.Read();
					SPEM::SlideIdEntry tempsldId = new SPEM::SlideIdEntry(elementReader_sldId);
					sldId.Add(tempsldId);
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
			// Replaces the entries with a new, empty list.
			sldId = new List<SPEM::SlideIdEntry>();
		}
	
		#endregion

		public IList<SPEM::SlideIdEntry> SlideIds
		{
			// Returns the live list, so changes made through this property change what is written.
			// The value can be null.
			get { return sldId; }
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
		}

		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
		
				this.WriteSlideIds(writer, context);

		}

		public void WriteSlideIds(TextWriter text, WriteContext sw)
		{
		int sldId_counter;
if (sldId != null)
	for (sldId_counter = 0; sldId_counter < sldId.Count; sldId_counter++)
		{
			// A newline precedes every slot, including slots that hold null and write no element.
			text.Write("\n");
			if(sldId[sldId_counter] != null)
			{
				sldId[sldId_counter].Write(text,"sldId","http://schemas.openxmlformats.org/presentationml/2006/main", sw);
			}
		}
		
		}
		
		#endregion
		
		public SlideIdList CreateCopy()
		{
			SlideIdList tempSlideIdList = new SlideIdList();
			
				foreach(SPEM.SlideIdEntry entity in sldId)
				{
						// Each entry is cloned through DeepClone, so the copy shares no entry
						// objects with this list.
						SPEM.SlideIdEntry newEntity = (SPEM.SlideIdEntry)entity.DeepClone();
						tempSlideIdList.sldId.Add(newEntity);
				}
			return tempSlideIdList;
		}

		public override ElementBase CloneElement()
		{
			return CreateCopy();
		}
	}// End of Class 
} // Namespace 
