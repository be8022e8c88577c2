/*
 * Represents one ds element in the DrawingML main namespace. The reader constructor keeps the d
 * and sp attributes as strings, then walks the element's content and hands each child element to
 * ProcessElement. WriteAttributes emits both attributes again, and Clone copies the two values
 * together with their presence flags.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class DataSet : ElementBase
    {
        			
		#region Attributes

		protected System.String dataAttribute;
		/// <summary>
		/// Set only when the d attribute was present and non-empty. A missing or empty attribute
		/// leaves this flag false and dataAttribute null.
		/// </summary>
		protected Boolean hasDataAttribute = false;
		protected System.String spAttribute;
		protected Boolean hasSpAttribute = false;
		
		#endregion
		#region Constructors

		public DataSet()
			: base() {}

		
		public DataSet(XmlReader sourceReader)
			: base(sourceReader)
		{
           string attr = sourceReader.GetAttribute("d", "");
           if (attr != null)
              if (attr.Length > 0)
              {
           	   dataAttribute = Convert.ToString(attr, CultureInfo.InvariantCulture); hasDataAttribute = true;
              }
           attr = sourceReader.GetAttribute("sp", "");
           if (attr != null)
              if (attr.Length > 0)
              {
           	   spAttribute = Convert.ToString(attr, CultureInfo.InvariantCulture); hasSpAttribute = true;
              }

           XmlReader dataSource = sourceReader;
           bool atEnd = false;
           // When ProcessElement accepts a child, Skip moves past it and atEnd stops the next
           // Read, so the node Skip landed on is still examined. A rejected element is left for
           // the next Read to step into.
           while ((!dataSource.EOF))
           {
               if (!atEnd)
               {
                   dataSource.Read();
               }

               atEnd = false;
               if ((dataSource.NodeType == XmlNodeType.Element))
               {
                   if (this.ProcessElement(dataSource) == false)
                   {
                       continue;
                   }
                   dataSource.Skip(); atEnd = true;
               }
           }
		}

		#endregion
		
		//----------------------------------------------------
		
		#region Methods (Virtual)

		protected override void ResetState ()
		{
		}
		protected override void InitializeState ()
		{
		}
		protected override void ClearState ()
		{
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
		// Both attributes are written on every call, d before sp, with their values passed through
		// WriteValue.
		textWriter.Write(" d=\"");
      WriteValue(textWriter, dataAttribute);
      textWriter.Write("\"");
	
		textWriter.Write(" sp=\"");
      WriteValue(textWriter, spAttribute);
      textWriter.Write("\"");
		}
		public override void WriteChildren(TextWriter textWriter, WriteContext ns)
		{
		}
		/// <summary>
		/// Builds the copy field by field instead of parsing again, so the copy keeps the same
		/// presence flags as the source.
		/// </summary>
		public DataSet Clone()
		{
		    DataSet res = new DataSet();
		    res.dataAttribute = dataAttribute; 
		    res.hasDataAttribute = hasDataAttribute;
		    res.spAttribute = spAttribute; 
		    res.hasSpAttribute = hasSpAttribute;
		    return res;
		}
		public override ElementBase CloneElement()
		{
		    return Clone();
		}
		#endregion		

    }
}
