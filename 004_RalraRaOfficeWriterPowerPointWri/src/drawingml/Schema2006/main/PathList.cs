/*
 * Collects the path children of a DrawingML element into a list of Path objects and writes them
 * back out under the DrawingML main namespace. The reader constructor builds each Path from a
 * subtree reader, WriteItems emits each entry as a path element, and Clone copies the entries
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
    internal class PathList : ElementBase
    {
        			
		#region Constructors

		public PathList()
			: base() {}

		
		public PathList(XmlReader sourceReader)
			: base(sourceReader)
		{
            XmlReader dataSource = sourceReader;
            bool atEnd = false;
            while ((!dataSource.EOF))
            {
                if (!atEnd)
                {
                    dataSource.Read();
                }

                atEnd = false;
                if ((dataSource.NodeType == XmlNodeType.Element))
                {
                    // A child claimed by ProcessElement is skipped whole with atEnd set, so the
                    // node Skip lands on is examined without another Read. Unclaimed children that
                    // are not path elements fall through to continue, and the next Read steps into
                    // them.
                    if (this.ProcessElement(dataSource) == false)
                    {
                        if ((dataSource.LocalName == "path"))
                        {
                            // Within this constructor the list is assigned only on the first path
                            // child; later path children are added to that same list.
                            if (this.pathElements == null)
                                this.pathElements = new List<Path>();
                            XmlReader childReader = dataSource.ReadSubtree();
                            // Read once so the subtree reader is positioned on the path element
                            // before Path parses it.
                            childReader.Read();
                            Path path = new Path(childReader);
                            this.pathElements.Add(path);
                        }
                        continue;
                    }
                    dataSource.Skip(); atEnd = true;
                }
            }
		}

		#endregion
		
		//----------------------------------------------------
		//							Children Elements
		//----------------------------------------------------
		#region Property Declarations

		protected List<Path> pathElements;
		
		#endregion
		
		#region Methods (Virtual)

		protected override void ResetState ()
		{
		}
		protected override void InitializeState ()
		{
		}
		protected override void ClearState ()
		{
			pathElements = new List<Path>();
		}
      public override void WriteElement(TextWriter textWriter, string elementName, WriteContext ns, bool writeDefaultNS)
      {
         base.WriteElementCore(textWriter, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", ns, writeDefaultNS);
      }

      public override void WriteElement(TextWriter textWriter, string elementName, WriteContext ns)
      {
         base.WriteElementCore(textWriter, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", ns);
      }
		public override void WriteAttributes(TextWriter textWriter)
		{
		}
		public override void WriteChildren(TextWriter textWriter, WriteContext ns)
		{
			WriteItems(textWriter, ns);
		}
		public void WriteItems(TextWriter textWriter, WriteContext ns)
		{
			int i;
			if (pathElements != null)
			{
				for ( i = 0; (i < pathElements.Count); i = (i + 1))
				{
					// The newline is written before the null check, so a null entry still yields
					// one line break and no element.
					textWriter.Write("\n");
					if ((pathElements[i] != null))
					{
						pathElements[i].Write(textWriter, "path", "http://schemas.openxmlformats.org/drawingml/2006/main", ns);
					}
				}
			}
		}
		public PathList Clone()
		{
		    PathList res = new PathList();
		    foreach (Path path in pathElements)
		    	res.pathElements.Add((Path)path.CopyTo());
		    return res;
		}
		public override ElementBase CloneElement()
		{
		    return Clone();
		}
		#endregion		
		
    }
}
