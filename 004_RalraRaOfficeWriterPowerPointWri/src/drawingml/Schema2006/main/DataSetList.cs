/*
 * Holds the ds children of a DrawingML element as a list of DataSet objects. The reader
 * constructor collects each ds child into the list, and WriteChildren writes them back under the
 * DrawingML main namespace. The explicit IElementWriter members forward to the public overrides so
 * the list can also be written through that interface. Clone copies every entry into a new list
 * through CopyTo.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class DataSetList : ElementBase, IDataSetCollection, IElementWriter
    {
        			
		#region Constructors

		public DataSetList()
			: base() {}

		public DataSetList(XmlReader sourceReader)
			: base(sourceReader)
		{
			XmlReader dataSource = sourceReader;
			bool atEnd = false;
			
			while (!dataSource.EOF) 
			{
	   			if (!atEnd) 
	   			{
					dataSource.Read();
	   			}
				atEnd = false;
		   		if (dataSource.NodeType == XmlNodeType.Element) 
		   		{
		   			if (!ProcessElement(dataSource)) 
					{
						// Only elements that ProcessElement does not claim and that are named ds
						// are parsed here. Other unclaimed elements reach continue, and the next
						// Read steps into them.
						if (dataSource.LocalName == "ds")
						{
							if (this.dataSets == null)
								this.dataSets = new List<DataSet>();

							// The subtree reader is advanced once so that it sits on the ds
							// element itself before DataSet's constructor reads its attributes and
							// content.
							XmlReader childReader = dataSource.ReadSubtree();
							childReader.Read();
							DataSet dataSet = new DataSet(childReader);
							this.dataSets.Add(dataSet);
						}
						continue;
					}
		   			// After Skip the reader already rests on the following node, so atEnd stops
		   			// the next pass from calling Read and passing over that node.
		   			dataSource.Skip(); atEnd = true;
		   		}
			}
		}

		#endregion
		
		//----------------------------------------------------
		//							Children Elements
		//----------------------------------------------------
		#region Property Declarations

		protected List<DataSet> dataSets;
		
		#endregion
		
		#region Methods (Virtual)

		protected override void ResetState ()
		{}
		
		protected override void InitializeState ()
		{}
		
		protected override void ClearState ()
		{
			// Clearing installs a new empty list, whereas the reader constructor creates the list
			// only when the first ds child appears.
			dataSets = new List<DataSet>();
		}

      public override void WriteElement(TextWriter textWriter, string elementName, WriteContext ns, bool writeDefaultNS)
      {
         this.WriteElementCore(textWriter, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", ns, writeDefaultNS);
      }

      void IElementWriter.WriteElement(TextWriter textWriter, string elementName, WriteContext ns, bool writeDefaultNS)
      {
         this.WriteElement(textWriter, elementName, ns, writeDefaultNS);
      }

      public override void WriteElement(TextWriter textWriter, string elementName, WriteContext ns)
      {
         this.WriteElementCore(textWriter, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", ns);
      }

      void IElementWriter.WriteElement(TextWriter textWriter, string elementName, WriteContext ns)
      {
         this.WriteElement(textWriter, elementName, ns);
      }

        public override void WriteAttributes(TextWriter textWriter)
   		{}

      void IElementWriter.WriteAttributes(TextWriter textWriter)
      {
         this.WriteAttributes(textWriter);
      }
		
		public override void WriteChildren(TextWriter textWriter, WriteContext ns) 
   		{
   			this.WriteItems(textWriter, ns);
   		}

      void IElementWriter.WriteChildren(TextWriter textWriter, WriteContext ns)
      {
         this.WriteChildren(textWriter, ns);
      }

		public void WriteItems(TextWriter textWriter, WriteContext ns) 
   		{
   			// A newline comes before every slot, even a null one. For a list of two whose second
   			// entry is null, the output is a newline, a ds element, then a newline.
   			if (dataSets != null)
   				for (int i = 0; i < dataSets.Count; i++) {
   					textWriter.Write ("\n");
   					if (dataSets[i] != null) {
   						dataSets[i].Write(textWriter, "ds", "http://schemas.openxmlformats.org/drawingml/2006/main", ns);
   					}}}
   		
		public DataSetList Clone()
		{
		    DataSetList res = new DataSetList();

		    foreach (DataSet dataSet in dataSets)
		    	res.dataSets.Add((DataSet)dataSet.CopyTo());

		    return res;
		}

		public IDataSetCollection CloneList()
		{
		    return Clone();
		}

		public override ElementBase CloneElement()
		{
		    return Clone();
		}

		#endregion		
		
   }
}
