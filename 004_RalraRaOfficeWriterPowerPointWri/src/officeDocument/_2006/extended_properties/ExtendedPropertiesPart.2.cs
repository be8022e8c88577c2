/*
 * Reads and writes the extended document properties part of an Office package. The XmlReader
 * constructor lets the base class build itself from the reader and then walks the remaining nodes.
 * Simple text children become string, Int32 or on/off fields, and nested children are handed to
 * their own types through subtree readers. The Write methods emit the same fields back under the
 * extended-properties namespace in the fixed order set by WriteChildren. DeepCopy and Clone build
 * an independent instance with the same values.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Web;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties
{
	internal class ExtendedPropertiesPart : OfficePropertiesBase
	{
		/// <summary>
		/// Leaves every field at its default; DeepCopy starts from this and then fills the fields
		/// itself.
		/// </summary>
		public ExtendedPropertiesPart() {}
		/// <summary>
		/// The base constructor runs on r before this body. The loop then runs until r reports EOF,
		/// so it consumes everything left in the reader, not only one element.
		/// </summary>
		public ExtendedPropertiesPart( XmlReader r ) : base(r)
		{
			XmlReader rdrSubtree;
			// True whenever the reader has already been moved past the current element, so the
			// next pass must not call Read again or it would skip a sibling.
			bool bAdvErrCheck = false;
			while (!r.EOF)
			{
				//Elements that were read whole have already moved the reader on
				if (!bAdvErrCheck) r.Read();
				bAdvErrCheck = false;
				if (r.NodeType == XmlNodeType.Element)
				{
					// The base class gets the first look at each element. When it returns true,
					// Skip jumps over that element and all its children, and the flag keeps the
					// loop from reading one node too far.
					bAdvErrCheck = this.ProcessElement(r);
					if (bAdvErrCheck)
					{
						r.Skip();
						continue;
					}
					// An element name that no case matches consumes nothing, so the next Read
					// steps into its content and its child elements are matched against these same
					// names.
					switch( r.LocalName )
					{
						case "Template":	
							// ReadInnerXml returns the raw markup with entities still escaped, so
							// HtmlDecode turns "A &amp; B" into "A & B". ReadInnerXml also moves
							// past the end tag, which is why the flag is set to suppress the
							// loop's Read.
							template = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Manager":	
							manager = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Company":	
							company = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Pages":	
							// For every integer case the decoded text must parse as an Int32 under
							// the invariant culture, or Convert.ToInt32 throws and construction
							// stops. For example, "12" gives 12, while "1,200" throws a
							// FormatException because group separators are not accepted.
							pages = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Words":	
							words = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Characters":	
							characters = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "PresentationFormat":	
							presentationFormat = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Lines":	
							lines = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Paragraphs":	
							paragraphs = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Slides":	
							this.slides = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "Notes":	
							notes = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "TotalTime":	
							totalTime = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "HiddenSlides":	
							hiddenSlides = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "MMClips":	
							mmClips = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "ScaleCrop":	
							// The decoded text goes to OnOffConverter.Parse. LinksUpToDate,
							// SharedDoc and HyperlinksChanged are read the same way.
							scaleCrop = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ));
							bAdvErrCheck = true;
							break;
						case "HeadingPairs":
							// The child element is read through its own subtree reader, so the
							// nested type can only see nodes inside HeadingPairs.
							rdrSubtree = r.ReadSubtree();
							// A fresh subtree reader sits before its first node, so this Read
							// places it on the HeadingPairs start tag before the nested
							// constructor receives it.
							rdrSubtree.Read();
							headingPairs = new VariantVector(rdrSubtree);
							// The flag stays false, so the outer loop's own Read moves r on after
							// the nested object is built.
							break;
						case "TitlesOfParts":
							rdrSubtree = r.ReadSubtree();
							rdrSubtree.Read();
							titlesOfParts = new TitlesOfPartsVector(rdrSubtree);
							break;
						case "LinksUpToDate":	
							linksUpToDate = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ));
							bAdvErrCheck = true;
							break;
						case "CharactersWithSpaces":	
							charactersWithSpaces = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "SharedDoc":	
							sharedDoc = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ));
							bAdvErrCheck = true;
							break;
						case "HyperlinkBase":	
							hyperlinkBase = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "HyperlinksChanged":	
							hyperlinksChanged = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ));
							bAdvErrCheck = true;
							break;
						case "DigSig":
							rdrSubtree = r.ReadSubtree();
							rdrSubtree.Read();
							digSig = new DigitalSignaturesPart(rdrSubtree);
							break;
						case "HLinks":
							rdrSubtree = r.ReadSubtree();
							rdrSubtree.Read();
							hLinks = new VariantVector(rdrSubtree);
							break;
						case "Application":	
							application = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "DocSecurity":	
							docSecurity = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
						case "AppVersion":	
							appVersion = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode( r.ReadInnerXml() ), CultureInfo.InvariantCulture);
							bAdvErrCheck = true;
							break;
					}
				}
			}
		}

		/// <summary>
		/// None of the three state hooks does anything for this class; the fields keep whatever the
		/// constructor, setters or DeepCopy gave them.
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
		/// A null value makes WriteManager emit no Manager element; an empty string is still
		/// written.
		/// </summary>
		public string Manager
		{
			get
			{
				return this.manager;
			}
			
			set
			{
				this.manager = value;
			}
		}
		public string Company
		{
			get
			{
				return this.company;
			}
			
			set
			{
				this.company = value;
			}
		}
		/// <summary>
		/// Holds the parsed on/off value; WriteScaleCrop passes it to Serialize_Element without a
		/// null check.
		/// </summary>
		public RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ScaleCrop
		{
			get
			{
				return this.scaleCrop;
			}
			set
			{
				this.scaleCrop = value;
			}
		}
		public RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter LinksUpToDate
		{
			get
			{
				return this.linksUpToDate;
			}
			set
			{
				this.linksUpToDate = value;
			}
		}
		/// <summary>
		/// As with Manager, null suppresses the Application element on output.
		/// </summary>
		public string Application
		{
			get
			{
				return this.application;
			}
			set
			{
				this.application = value;
			}
		}
		public override void WriteProperties(System.IO.TextWriter sw, string sNamespace, SerializationContext hashPrefixesAndUris, bool fInTable)
		{
			 
			// Both overloads pass the extended-properties namespace URI to the base overload with
			// the matching parameter list; the three-parameter form at 230 does the same without
			// fInTable.
			this.WriteProperties(sw, sNamespace,"http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hashPrefixesAndUris, fInTable); 
		}
		public override void WriteProperties(System.IO.TextWriter sw, string sNamespace, SerializationContext hashPrefixesAndUris)
		{
			 
			this.WriteProperties(sw, sNamespace,"http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hashPrefixesAndUris); 
		}
		/// <summary>
		/// The root element gets no attributes of its own, so this writes nothing.
		/// </summary>
		public override void WriteAttributes(System.IO.TextWriter sw)
		{
			 
		}
		public override void WriteChildren(System.IO.TextWriter sw, SerializationContext hashPns)
		{
			 
			// The order of these calls is the order of the child elements in the output, and it
			// differs from the constructor's switch order, so a new property must be placed here
			// deliberately.
			this.WriteTemplate(sw, hashPns);
			this.WriteManager(sw, hashPns);
			this.WriteCompany(sw, hashPns);
			this.WritePages(sw, hashPns);
			this.WriteWords(sw, hashPns);
			this.WriteCharacters(sw, hashPns);
			this.WritePresentationFormat(sw, hashPns);
			this.WriteLines(sw, hashPns);
			this.WriteParagraphs(sw, hashPns);
			this.WriteSlides(sw, hashPns);
			this.WriteNotes(sw, hashPns);
			this.WriteTotalTime(sw, hashPns);
			this.WriteHiddenSlides(sw, hashPns);
			this.WriteMMClips(sw, hashPns);
			this.WriteScaleCrop(sw, hashPns);
			this.WriteHeadingPairs(sw, hashPns);
			this.WriteTitlesOfParts(sw, hashPns);
			this.WriteLinksUpToDate(sw, hashPns);
			this.WriteCharactersWithSpaces(sw, hashPns);
			this.WriteSharedDoc(sw, hashPns);
			this.WriteHyperlinkBase(sw, hashPns);
			this.WriteHLinks(sw, hashPns);
			this.WriteHyperlinksChanged(sw, hashPns);
			this.WriteDigSig(sw, hashPns);
			this.WriteApplication(sw, hashPns);
			this.WriteAppVersion(sw, hashPns);
			this.WriteDocSecurity(sw, hashPns);
		  
		}
		
		/// <summary>
		/// Each nested object is written only when present and writes its own element under the
		/// given name, followed by a newline; WriteTitlesOfParts, WriteHLinks and WriteDigSig
		/// follow the same pattern.
		/// </summary>
		public void WriteHeadingPairs(TextWriter sw, SerializationContext hashPns)
		{
					if (this.headingPairs != null)
					{
						this.headingPairs.Write(sw, "HeadingPairs", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hashPns);
						sw.Write("\n");       			                
					}
		}
		
		public void WriteTitlesOfParts(TextWriter sw, SerializationContext hashPns)
		{
					if (this.titlesOfParts != null)
					{
						this.titlesOfParts.Write(sw, "TitlesOfParts", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hashPns);
						sw.Write("\n");       			                
					}
		}
		
		public void WriteHLinks(TextWriter sw, SerializationContext hashPns)
		{
					if (this.hLinks != null)
					{
						this.hLinks.Write(sw, "HLinks", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hashPns);
						sw.Write("\n");
					}
		}
		
		public void WriteDigSig(TextWriter sw, SerializationContext hashPns)
		{
					if (this.digSig != null)
					{
						this.digSig.Write(sw, "DigSig", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hashPns);
						sw.Write("\n");       			                
					}
		}
		
		public void WritePages(TextWriter sw, SerializationContext hashPns)
		{
					// The numeric and on/off writers have no guard here, so whether a default or
					// unset value produces an element is left to Serialize_Element.
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Pages", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", pages);
		}
		
		public void WriteWords(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Words", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", words);
		}
		
		public void WriteCharacters(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Characters", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", characters);
		}
		
		public void WriteLines(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Lines", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", lines);
		}
		
		public void WriteParagraphs(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Paragraphs", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", paragraphs);
		}
		
		public void WriteSlides(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Slides", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", slides);
		}
		
		public void WriteNotes(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Notes", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", notes);
		}
		
		public void WriteTotalTime(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "TotalTime", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", totalTime);
		}
		
		public void WriteHiddenSlides(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "HiddenSlides", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hiddenSlides);
		}
		
		public void WriteMMClips(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "MMClips", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", mmClips);
		}
		
		public void WriteScaleCrop(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "ScaleCrop", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", scaleCrop);
		}
		
		public void WriteLinksUpToDate(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "LinksUpToDate", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", linksUpToDate);
		}
		
		public void WriteCharactersWithSpaces(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "CharactersWithSpaces", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", charactersWithSpaces);
		}
		
		public void WriteSharedDoc(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "SharedDoc", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", sharedDoc);
		}
		
		public void WriteHyperlinksChanged(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "HyperlinksChanged", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hyperlinksChanged);
		}
		
		public void WriteDocSecurity(TextWriter sw, SerializationContext hashPns)
		{
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "DocSecurity", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", docSecurity);
		}
		
		public void WriteTemplate(TextWriter sw, SerializationContext hashPns)
		{
			// The string writers return early on null, so a property that was never read or set
			// yields no element.
			if (template == null) return;
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Template", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", template);
		}
		
		public void WriteManager(TextWriter sw, SerializationContext hashPns)
		{
			if (manager == null) return;
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Manager", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", manager);
		}
		
		public void WriteCompany(TextWriter sw, SerializationContext hashPns)
		{
			if (company == null) return;
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Company", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", company);
		}
		
		public void WritePresentationFormat(TextWriter sw, SerializationContext hashPns)
		{
			if (presentationFormat == null) return;
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "PresentationFormat", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", presentationFormat);
		}
		
		public void WriteHyperlinkBase(TextWriter sw, SerializationContext hashPns)
		{
			if (hyperlinkBase == null) return;
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "HyperlinkBase", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hyperlinkBase);
		}
		
		public void WriteApplication(TextWriter sw, SerializationContext hashPns)
		{
			if (application == null) return;
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "Application", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", application);
		}
		
		public void WriteAppVersion(TextWriter sw, SerializationContext hashPns)
		{
			if (appVersion == null) return;
					OfficePropertiesBase.Serialize_Element(sw, hashPns, "AppVersion", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", appVersion);
		}
		


		/// <summary>
		/// A field added to this class has to be copied here too, or clones will come back without
		/// it.
		/// </summary>
		public ExtendedPropertiesPart DeepCopy()
		{
			ExtendedPropertiesPart b = new ExtendedPropertiesPart();
			// Nested objects get their own DeepCopy so that edits to a clone's vectors or
			// signatures cannot reach the original; a null field stays null.
			b.headingPairs = headingPairs == null ? null : headingPairs.DeepCopy();
			b.titlesOfParts = titlesOfParts == null ? null : titlesOfParts.DeepCopy();
			b.hLinks = hLinks == null ? null : hLinks.DeepCopy();
			b.digSig = digSig == null ? null : digSig.DeepCopy();
			// The remaining fields are assigned directly. For strings this is enough because .NET
			// strings are immutable.
			b.template = this.template;
			b.manager = this.manager;
			b.company = this.company;
			b.pages = this.pages;
			b.words = this.words;
			b.characters = this.characters;
			b.presentationFormat = this.presentationFormat;
			b.lines = this.lines;
			b.paragraphs = this.paragraphs;
			b.slides = this.slides;
			b.notes = this.notes;
			b.totalTime = this.totalTime;
			b.hiddenSlides = this.hiddenSlides;
			b.mmClips = this.mmClips;
			b.scaleCrop = this.scaleCrop;
			b.linksUpToDate = this.linksUpToDate;
			b.charactersWithSpaces = this.charactersWithSpaces;
			b.sharedDoc = this.sharedDoc;
			b.hyperlinkBase = this.hyperlinkBase;
			b.hyperlinksChanged = this.hyperlinksChanged;
			b.application = this.application;
			b.appVersion = this.appVersion;
			b.docSecurity = this.docSecurity;
			return b;
		}

		public override OfficePropertiesBase Clone()
		{
			// Gives base-typed callers the same independent copy that DeepCopy builds.
			return DeepCopy();
		}
	}
}
