/*
 * Holds document core metadata such as title, creator, keywords and dates, read from an XML part
 * and written back as XML. The XmlReader constructor fills the fields by matching element local
 * names, while the parameterless constructor leaves every field null for callers to set through
 * the properties. Writing is split across three overrides: the four-argument WriteElement emits
 * the cp-prefixed start tag with optional xmlns declarations, WriteChildren emits one child
 * element per property that has a value, and the three-argument WriteElement emits the end tag.
 * Calling them in that order gives a complete element. CloneElement copies every field into a new
 * instance.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	internal class CoreProperties : ElementBase
	{
		/// <summary>
		/// A null field means the value was absent, and WriteChildren leaves it out of the output.
		/// </summary>
		private string category;
		private string contentStatus;
		private DateTime? created;
		private string creator;
		private string description;
		private string identifier;
		private string keywords;
		private string language;
		private string lastModifiedBy;
		private DateTime? lastPrinted;
		private DateTime? modified;
		private string revision;
		private string subject;
		private string title;
		private string version;

		public CoreProperties()
		{
			created = null;
			lastPrinted = null;
			modified = null;
		}
		/// <summary>
		/// Reads to the end of the reader, so nothing after the metadata can be read from it
		/// afterwards; elements not matched in Parse are ignored and their fields stay null.
		/// </summary>
		public CoreProperties(XmlReader reader)
		{
			this.Parse(reader);
		}
		private void Parse(XmlReader reader)
		{
			string name = null;
			
			//Loop through each node.
			XmlReader xread = reader;
			// Advances once before the loop, so the node this lands on is never matched; if the
			// reader starts before the document, that node is the first one, such as an XML
			// declaration or the root element.
			xread.Read();
			while (xread.Read())
			{
				//Skip nodes that are not elements.
				//
				if (xread.NodeType != XmlNodeType.Element)
					continue;
				
				//Save element name.
				//
				name = xread.LocalName;
				
				if (name == null)
					continue;
				
				// Matching uses only the local name, so the namespace prefix is ignored and a dc,
				// cp or other-prefixed title all set the title; a repeated element overwrites the
				// earlier value.
				switch(name)
				{
					case "category": this.category = xread.ReadString(); break;
					case "contentStatus": this.contentStatus = xread.ReadString(); break;
					// Parsing uses the invariant culture, so a W3CDTF timestamp reads the same on
					// any machine; DateTime.Parse converts a value carrying Z or an offset to
					// local time, and a malformed value throws FormatException out of the
					// constructor.
					case "created": this.created = DateTime.Parse(xread.ReadString(),CultureInfo.InvariantCulture); break;
					case "creator": this.creator = xread.ReadString(); break;
					case "description": this.description = xread.ReadString(); break;
					case "identifier": this.identifier = xread.ReadString(); break;
					case "keywords": this.keywords = xread.ReadString(); break;
					case "language": this.language = xread.ReadString(); break;
					case "lastModifiedBy": this.lastModifiedBy = xread.ReadString(); break;
					case "lastPrinted": this.lastPrinted = DateTime.Parse(xread.ReadString(),CultureInfo.InvariantCulture); break;
					case "modified": this.modified = DateTime.Parse(xread.ReadString(),CultureInfo.InvariantCulture); break;
					case "revision": this.revision = xread.ReadString(); break;
					case "subject": this.subject = xread.ReadString(); break;
					case "title": this.title = xread.ReadString(); break;
					case "version": this.version = xread.ReadString(); break;
					default: break;
				}
			}								
		}
		public string Category { get{return category;} set{ category = value;} }
		
		
		/// <summary>
		/// ContentStatus, Identifier, Language and Revision have no setter, so they change only
		/// through Parse or CloneElement.
		/// </summary>
		public string ContentStatus { get{return contentStatus;} }
		
		
		public Nullable<DateTime> Created { get{return created;} set{ created = value;} }
		
		
		public string Creator { get{return creator;} set{ creator = value;} }
		
		
		public string Description { get{return description;} set{ description = value;} }
		
		
		public string Identifier { get{return identifier;} }
		
		
		public string Keywords { get{return keywords;} set{ keywords = value;} }
		
		
		public string Language { get{return language;} }
		
		
		public string LastModifiedBy { get{return lastModifiedBy;} set{ lastModifiedBy = value;} }
		
		
		public Nullable<DateTime> LastPrinted { get{return lastPrinted;} set{ lastPrinted = value;} }
		
		
		public Nullable<DateTime> Modified { get{return modified;} set{ modified = value;} }
		
		
		public string Revision { get{return revision;} }
		
		
		public string Subject { get{return subject;} set{ subject = value;} }
		
		
		public string Title { get{return title;} set{ title = value;} }
		
		
		public string Version { get{return version;} set{ version = value;} }
		
		

		public override void WriteElement(TextWriter writer, string tagName, WriteContext context, bool writeNamespaces)
		{
			writer.Write("<cp:");
			writer.Write(tagName);
			this.WriteAttributes(writer);
			if(writeNamespaces)
			{
				// Each key is written as an xmlns attribute with its value; an empty key produces
				// a plain xmlns attribute, which declares the default namespace.
				foreach(string prefix in context.ᜀ().Keys)
				{
					writer.Write(" xmlns");
					if (prefix != String.Empty)
					{
						writer.Write(":");
						writer.Write(prefix);
					}
					writer.Write("=\"");
					writer.Write(context.ᜀ()[prefix]);
					writer.Write("\"");
				}
			}
			writer.Write(">");		
		}
		/// <summary>
		/// Writes only the end tag, so tagName must match the one passed to the opening overload.
		/// </summary>
		public override void WriteElement(TextWriter writer, string tagName, WriteContext context)
		{
			writer.Write("</cp:");
			writer.Write(tagName);
			writer.Write(">");
		}
		public override void WriteAttributes(TextWriter writer)
		{

		}
		/// <summary>
		/// Children are emitted in a fixed order, each after a CRLF; null strings and dates without
		/// a value are skipped, but an empty string still yields an empty element. The cp, dc,
		/// dcterms and xsi prefixes are not declared here, so they must be declared in the opening
		/// tag or on an enclosing element.
		/// </summary>
		public override void WriteChildren(TextWriter writer, WriteContext context)
		{
			if(this.Category != null)
			{
				writer.Write("\r\n");
				writer.Write("<cp:category>");
				ElementBase.WriteValue(writer, this.Category);
				writer.Write("</cp:category>");
			}
			if(this.ContentStatus != null)
			{
				writer.Write("\r\n");
				writer.Write("<cp:contentStatus>");
				ElementBase.WriteValue(writer, this.ContentStatus);
				writer.Write("</cp:contentStatus>");
			}
			if(this.Created.HasValue)
			{
				writer.Write("\r\n");
				// Created and modified carry an xsi:type of dcterms:W3CDTF, while lastPrinted is
				// written in the cp namespace without it.
				writer.Write("<dcterms:created xsi:type=\"dcterms:W3CDTF\">");
				ElementBase.WriteValue(writer, this.Created.Value);
				writer.Write("</dcterms:created>");
			}
			if(this.Creator != null)
			{
				writer.Write("\r\n");
				writer.Write("<dc:creator>");
				ElementBase.WriteValue(writer, this.Creator);
				writer.Write("</dc:creator>");
			}
			if(this.Description != null)
			{
				writer.Write("\r\n");
				writer.Write("<dc:description>");
				ElementBase.WriteValue(writer, this.Description);
				writer.Write("</dc:description>");
			}
			if(this.Identifier != null)
			{
				writer.Write("\r\n");
				writer.Write("<dc:identifier>");
				ElementBase.WriteValue(writer, this.Identifier);
				writer.Write("</dc:identifier>");
			}
			if(this.Keywords != null)
			{
				writer.Write("\r\n");
				writer.Write("<cp:keywords>");
				ElementBase.WriteValue(writer, this.Keywords);
				writer.Write("</cp:keywords>");
			}
			if(this.Language != null)
			{
				writer.Write("\r\n");
				writer.Write("<dc:language>");
				ElementBase.WriteValue(writer, this.Language);
				writer.Write("</dc:language>");
			}
			if(this.LastModifiedBy != null)
			{
				writer.Write("\r\n");
				writer.Write("<cp:lastModifiedBy>");
				ElementBase.WriteValue(writer, this.LastModifiedBy);
				writer.Write("</cp:lastModifiedBy>");
			}
			if(this.LastPrinted.HasValue)
			{
				writer.Write("\r\n");
				writer.Write("<cp:lastPrinted>");
				ElementBase.WriteValue(writer, this.LastPrinted.Value);
				writer.Write("</cp:lastPrinted>");
			}
			if(this.Modified.HasValue)
			{
				writer.Write("\r\n");
				writer.Write("<dcterms:modified xsi:type=\"dcterms:W3CDTF\">");
				ElementBase.WriteValue(writer, this.Modified.Value);
				writer.Write("</dcterms:modified>");
			}
			if(this.Revision != null)
			{
				writer.Write("\r\n");
				writer.Write("<cp:revision>");
				ElementBase.WriteValue(writer, this.Revision);
				writer.Write("</cp:revision>");
			}
			if(this.Subject != null)
			{
				writer.Write("\r\n");
				writer.Write("<dc:subject>");
				ElementBase.WriteValue(writer, this.Subject);
				writer.Write("</dc:subject>");
			}
			if(this.Title != null)
			{
				writer.Write("\r\n");
				writer.Write("<dc:title>");
				ElementBase.WriteValue(writer, this.Title);
				writer.Write("</dc:title>");
			}
			if(this.Version != null)
			{
				writer.Write("\r\n");
				writer.Write("<cp:version>");
				ElementBase.WriteValue(writer, this.Version);
				writer.Write("</cp:version>");
			}
		}
		/// <summary>
		/// All three state hooks are empty, so resetting, initializing or clearing leaves every
		/// field as it is.
		/// </summary>
		protected override void ResetState()
		{
	
		}	
		protected override void InitializeState()
		{
	
		}
		protected override void ClearState()
		{
	
		}
		
		/// <summary>
		/// The copy is independent of the original because strings are immutable and the nullable
		/// dates are value types, so a later setter call on either object does not change the
		/// other.
		/// </summary>
		public override ElementBase CloneElement()
		{
			CoreProperties ret = new CoreProperties();
			ret.category = this.category;
			ret.contentStatus = this.contentStatus;
			ret.created = this.created;
			ret.creator = this.creator;
			ret.description = this.description;
			ret.identifier = this.identifier;
			ret.keywords = this.keywords;
			ret.language = this.language;
			ret.lastModifiedBy = this.lastModifiedBy;
			ret.lastPrinted = this.lastPrinted;
			ret.modified = this.modified;
			ret.revision = this.revision;
			ret.subject = this.subject;
			ret.title = this.title;
			ret.version = this.version;
			return ret;
		}
		
	}
}
