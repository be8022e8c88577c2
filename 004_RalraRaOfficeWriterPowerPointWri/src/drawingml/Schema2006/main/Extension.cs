/*
 * Holds an extension element as a uri attribute plus its child elements, kept as raw XmlElement
 * nodes, so content not modeled by typed classes survives a read and write round trip. The reader
 * constructor fills Uri and Elements. WriteAttributes and WriteChildren emit them again under the
 * DrawingML main namespace, and Clone copies both.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class Extension : ElementBase
	{
		public Extension()
		{
		}
		public Extension(System.Xml.XmlReader reader) : base(reader)
		{
			string attrVal;
			//parse attribute
			attrVal = reader.GetAttribute("uri", "");
			// An absent or empty uri attribute leaves Uri and UriSet untouched, so UriSet shows
			// whether the source had a non-empty value.
			if((null != attrVal))
			{
				if(attrVal.Length > 0)
				{
					this.Uri = System.Convert.ToString(attrVal, System.Globalization.CultureInfo.InvariantCulture);
					UriSet = true;
				}
			}
			//parse child elements
			bool bFoundChoice = false;
			while ( !reader.EOF)
			{
				if (!bFoundChoice)
				{
					reader.Read();
				}
				bFoundChoice = false;
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// ProcessElement here always returns false, so every child element ends up in
				// Elements as a raw node.
				bFoundChoice = this.ProcessElement(reader);
				if (!bFoundChoice)
				{
					this.Elements.Add(this.ReadAnyElement(reader));
					// Marking the element as handled skips the next Read, so the loop resumes
					// wherever ReadAnyElement left the reader instead of stepping past that node.
					bFoundChoice = true;
				}
				else
				{
					reader.Skip();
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
			Elements = new List<System.Xml.XmlElement>();
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elName, 
			WriteContext nsHelper, bool bIsRootEl)
		{
			base.WriteElementCore(writer, elName, "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper, bIsRootEl);
		}
		
		public override void WriteElement(System.IO.TextWriter writer, string elName, WriteContext nsHelper)
		{
			base.WriteElementCore(writer, elName, "http://schemas.openxmlformats.org/drawingml/2006/main", nsHelper);
		}
		
		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			//write attribute
			writer.Write(" uri=\"");
			// The uri attribute is written even when UriSet is false, using whatever Uri currently
			// holds.
			ElementBase.WriteValue(writer, this.Uri);
			writer.Write("\"");
		}
		
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext nsHelper)
		{
			if ((null != this.Elements))
			{
				System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
				settings.OmitXmlDeclaration = true;
				// Fragment conformance lets several sibling elements go out through one XmlWriter
				// with no single root and no XML declaration.
				settings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
				System.Xml.XmlWriter xwriter = System.Xml.XmlWriter.Create(writer, settings);
				
				foreach (System.Xml.XmlElement elem in this.Elements)
				{
					elem.WriteTo(xwriter);
				}
				// Flushing pushes the buffered XmlWriter output into the TextWriter before the
				// caller writes anything after the children.
				xwriter.Flush();
			}
		}
		
		public Extension Clone()
		{
			Extension copy = new Extension();
			// The list is new, but the XmlElement objects are added by reference, so the copy and
			// the original share the same nodes.
			copy.Elements = new List<System.Xml.XmlElement>();
			foreach (System.Xml.XmlElement elem in this.Elements)
			{
				copy.Elements.Add(elem);
			}
			copy.Uri = Uri;
			copy.UriSet = UriSet;
			return copy;
		}
		
		public override ElementBase CloneElement()
		{
			return Clone();
		}
		
		public override bool ProcessElement(XmlReader reader)
		{
			return false;
		}
	}
}
