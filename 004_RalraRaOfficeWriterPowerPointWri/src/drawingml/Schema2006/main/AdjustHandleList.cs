/*
 * Parses ahXY and ahPolar children of an adjust-handle list, writes them back in the DrawingML
 * main namespace, and deep-copies them. ClearState creates allChoices and builds both typed lists
 * over it, registering each child type and tag under the one group "ChoiceList0". The constructor
 * fills the typed lists, while WriteChildElements and DeepCopy walk allChoices.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class AdjustHandleList : ElementBase
	{
		public AdjustHandleList() 
		{
			
		}

		public AdjustHandleList(XmlReader reader) : base(reader) {	
			// processed stays true after Skip so the next pass does not Read again, because Skip
			// has already moved to the following node.
			bool processed = false;
			while(!reader.EOF)
			{
				if(!processed) reader.Read();
				processed = false;
				if (reader.NodeType != XmlNodeType.Element) continue;

				processed = ProcessElement(reader);
				if(processed) { reader.Skip(); continue; }

				if (reader.LocalName == "ahXY")
				{
					// Created here only if still null, over the same allChoices as in ClearState.
					if(xyHandles == null) xyHandles = new ChoiceList<AdjustHandleXY, ElementBase>(allChoices);
					XmlReader lr = reader.ReadSubtree();
					// Puts lr on the ahXY element so the handle's constructor reads its
					// attributes; that constructor reads lr to EOF, leaving the outer reader at
					// the element's end for the next Read.
					lr.Read();
					AdjustHandleXY handle = new AdjustHandleXY(lr);
					xyHandles.Add(handle);
					continue;
				}
				if (reader.LocalName == "ahPolar")
				{
					if(polarHandles == null) polarHandles = new ChoiceList<PolarAdjustHandle, ElementBase>(allChoices);
					XmlReader lr = reader.ReadSubtree();
					lr.Read();
					PolarAdjustHandle handle = new PolarAdjustHandle(lr);
					polarHandles.Add(handle);
					continue;
				}
			}
		}

		protected override void ResetState()
		{
			
		}
		protected override void InitializeState()
		{
			
		}
		protected override void ClearState()
		{
			allChoices = new List<ElementBase>();
			xyHandles = new ChoiceList<AdjustHandleXY, ElementBase>(allChoices);
			RegisterChoice("ChoiceList0", typeof(AdjustHandleXY), "ahXY");
			polarHandles = new ChoiceList<PolarAdjustHandle, ElementBase>(allChoices);
			RegisterChoice("ChoiceList0", typeof(PolarAdjustHandle), "ahPolar");
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			WriteElementCore(writer, name, @"http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		}
		public override void WriteElement(TextWriter writer, string name, WriteContext context)
		{

			Write(writer, name, @"http://schemas.openxmlformats.org/drawingml/2006/main", context);
		}
		public override void WriteAttributes(TextWriter writer)
		{
			
		}
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			
			WriteChildElements(writer, context);
		}
		public void WriteChildElements(TextWriter writer, WriteContext depth)
		{
			if(allChoices == null) return;
			foreach(ElementBase outObj in allChoices)
			{
				// A newline precedes every entry, null ones included; the tag is the name
				// registered in ClearState for the entry's runtime type.
				writer.Write("\n");
				if(outObj == null) continue;
				outObj.Write(writer, GetElementName("ChoiceList0", outObj.GetType()), @"http://schemas.openxmlformats.org/drawingml/2006/main", depth);
			}
		}
		public AdjustHandleList DeepCopy()
		{
			AdjustHandleList newSyncObj = new AdjustHandleList();
			// Clones go straight into the copy's allChoices, not through the typed lists;
			// namespaces is assigned, not cloned.
			foreach(ElementBase currentChild in this.allChoices)
			{
				newSyncObj.allChoices.Add(currentChild.CloneElement());
			}
			
			
			newSyncObj.namespaces = this.namespaces;
			return newSyncObj;
		}
		public override ElementBase CloneElement()
		{
			return DeepCopy();
		}}
}
