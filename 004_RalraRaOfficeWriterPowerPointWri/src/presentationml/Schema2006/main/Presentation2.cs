/*
 * Reads and writes the root presentation element of a PresentationML part. The reading constructor
 * first pulls the optional attributes from the current element, storing each value with a matching
 * "Specified" flag. It then walks the child elements and hands each known one to its own class
 * through a subtree reader. ResetState holds the default attribute values, and WriteAttributes
 * compares against those same values to decide which attributes to emit. WriteChildren writes the
 * stored children in a fixed order, and DeepCopy duplicates the attribute pairs and clones each
 * child object.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.CSharp;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.sharedTypes;
using NotesSize = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents;
using Kinsoku = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TextLanguageSettings;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	internal partial class Presentation2 : ElementBase
	{
		public Presentation2() {}
		/// <summary>
		/// Attributes are all read before the loop below calls Read, because GetAttribute only sees
		/// the attributes of the node the reader is on, which here is the presentation element
		/// itself.
		/// </summary>
		public Presentation2(XmlReader reader) : base(reader)
		{
			Object oVal;
			XmlReader rdr;
			// True when the reader was already advanced by Skip, so the next pass must not call
			// Read again or it would pass over a sibling node.
			bool fRead = false;
			oVal = reader.GetAttribute("serverZoom", "");
			if (oVal != null)
			{
				// An empty attribute string counts as absent: the field keeps its default and its
				// Specified flag stays false.
				if (((String)oVal).Length > 0)
				{
					// serverZoom is kept as text exactly as read, for example "75%", with no
					// numeric parsing.
					this.serverZoom = Convert.ToString(((String)oVal), CultureInfo.InvariantCulture);
					this.serverZoomSpecified = true;
				}
			}
			oVal = reader.GetAttribute("firstSlideNum", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					// Convert.ToInt32 throws FormatException for non-numeric text and
					// OverflowException for values outside Int32, and the constructor does not
					// catch either; "0" gives 0 with the flag set.
					this.firstSlideNum = Convert.ToInt32(((String)oVal), CultureInfo.InvariantCulture);
					this.firstSlideNumSpecified = true;
				}
			}
			oVal = reader.GetAttribute("showSpecialPlsOnTitleSld", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					// Each on/off attribute goes through OnOffConverter.Parse, and its flag is set
					// whenever the text was non-empty, even if the parsed value equals the
					// default.
					this.showSpecialPlsOnTitleSld = OnOffConverter.Parse(((String)oVal));
					this.showSpecialPlsOnTitleSldSpecified = true;
				}
			}
			oVal = reader.GetAttribute("rtl", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					this.rtl = OnOffConverter.Parse(((String)oVal));
					this.rtlSpecified = true;
				}
			}
			oVal = reader.GetAttribute("removePersonalInfoOnSave", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					this.removePersonalInfoOnSave = OnOffConverter.Parse(((String)oVal));
					this.removePersonalInfoOnSaveSpecified = true;
				}
			}
			oVal = reader.GetAttribute("compatMode", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					this.compatMode = OnOffConverter.Parse(((String)oVal));
					this.compatModeSpecified = true;
				}
			}
			oVal = reader.GetAttribute("strictFirstAndLastChars", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					this.strictFirstAndLastChars = OnOffConverter.Parse(((String)oVal));
					this.strictFirstAndLastCharsSpecified = true;
				}
			}
			oVal = reader.GetAttribute("embedTrueTypeFonts", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					this.embedTrueTypeFonts = OnOffConverter.Parse(((String)oVal));
					this.embedTrueTypeFontsSpecified = true;
				}
			}
			oVal = reader.GetAttribute("saveSubsetFonts", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					this.saveSubsetFonts = OnOffConverter.Parse(((String)oVal));
					this.saveSubsetFontsSpecified = true;
				}
			}
			oVal = reader.GetAttribute("autoCompressPictures", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					this.autoCompressPictures = OnOffConverter.Parse(((String)oVal));
					this.autoCompressPicturesSpecified = true;
				}
			}
			oVal = reader.GetAttribute("bookmarkIdSeed", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					// Convert.ToUInt32 throws OverflowException for negative text such as "-1" and
					// for values above UInt32.MaxValue.
					this.bookmarkIdSeed = Convert.ToUInt32(((String)oVal), CultureInfo.InvariantCulture);
					this.bookmarkIdSeedSpecified = true;
				}
			}
			oVal = reader.GetAttribute("conformance", "");
			if (oVal != null)
			{
				if (((String)oVal).Length > 0)
				{
					// conformance has no default in ResetState, so its flag is the only record of
					// whether it was present.
					this.conformance = ConformanceType.Parse(((String)oVal));
					this.conformanceSpecified = true;
				}
			}
			// The loop runs until the reader is exhausted; text, whitespace and end-tag nodes fail
			// the element test and are passed over.
			while (!reader.EOF)
			{
				if (!fRead)
				{
					reader.Read();
				}
				fRead = false;
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				// The base class gets the first chance at every element; when it reports the
				// element handled, Skip moves past that element and its whole subtree, and fRead
				// stays true so the next pass does not Read again.
				fRead = this.ProcessElement(reader);
				if (fRead)
				{
					reader.Skip();
					continue;
				}
				// Matching uses the local name only, so the namespace prefix is not checked. An
				// element with a name not listed is neither stored nor skipped; the loop simply
				// reads on into its content.
				switch (reader.LocalName)
				{
					case "sldMasterIdLst":
					{
						// ReadSubtree limits the child constructor to this element's content, and
						// the first Read moves the new reader from its initial state onto the
						// element itself.
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.slideMasterIdList = new SlideMasterIdList(rdr);
						// Because fRead is false here, the next pass calls Read on the outer
						// reader to move past where the child's reading left it.
						continue;
					}
					case "notesMasterIdLst":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.notesMasterIdList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NotesMasterIdList(rdr);
						continue;
					}
					case "handoutMasterIdLst":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.handoutMasterIdList = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.HandoutMasterIdList(rdr);
						continue;
					}
					case "sldIdLst":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.slideIdList = new SlideIdList(rdr);
						continue;
					}
					case "sldSz":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.slideSize = new SlideSize(rdr);
						continue;
					}
					case "notesSz":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						// NotesSize is an alias for the drawingml Extents type, so the notes size
						// is parsed as a plain extents element.
						this.notesSize = new NotesSize(rdr);
						continue;
					}
					case "smartTags":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.smartTags = new SlideReference(rdr);
						continue;
					}
					case "embeddedFontLst":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.embeddedFontList = new EmbeddedFontList(rdr);
						continue;
					}
					case "custShowLst":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.customShowList = new CustomShowList(rdr);
						continue;
					}
					case "photoAlbum":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.photoAlbum = new ShowProperties(rdr);
						continue;
					}
					case "custDataLst":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.customerDataList = new CustomerDataList(rdr);
						continue;
					}
					case "kinsoku":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						// Kinsoku is an alias for TextLanguageSettings from the Edition2006
						// namespace.
						this.kinsoku = new Kinsoku(rdr);
						continue;
					}
					case "defaultTextStyle":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.defaultTextStyle = new TextListStyle(rdr);
						continue;
					}
					case "modifyVerifier":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.modifyVerifier = new ModifyVerifier(rdr);
						continue;
					}
					case "extLst":
					{
						rdr = reader.ReadSubtree();
						rdr.Read();
						this.extensionList = new ExtensionList(rdr);
						continue;
					}
				}
			}
		}
		/// <summary>
		/// These defaults are the same values WriteAttributes compares against; changing one
		/// without the other makes an attribute appear in, or vanish from, the output. Only the
		/// conformance flag is cleared here; every other flag is left as it stands.
		/// </summary>
		protected override void ResetState()
		{
			this.serverZoom = Convert.ToString("50%", CultureInfo.InvariantCulture);
			this.firstSlideNum = Convert.ToInt32("1", CultureInfo.InvariantCulture);
			this.showSpecialPlsOnTitleSld = OnOffConverter.Parse("true");
			this.rtl = OnOffConverter.Parse("false");
			this.removePersonalInfoOnSave = OnOffConverter.Parse("false");
			this.compatMode = OnOffConverter.Parse("false");
			this.strictFirstAndLastChars = OnOffConverter.Parse("true");
			this.embedTrueTypeFonts = OnOffConverter.Parse("false");
			this.saveSubsetFonts = OnOffConverter.Parse("false");
			this.autoCompressPictures = OnOffConverter.Parse("true");
			this.bookmarkIdSeed = Convert.ToUInt32("1", CultureInfo.InvariantCulture);
			this.conformanceSpecified = false;
		}
		/// <summary>
		/// Gives notesSize a fresh instance, so unless parsing replaces it, WriteNotesSize still
		/// has an object and emits a notesSz element.
		/// </summary>
		protected override void InitializeState()
		{
			this.notesSize = new NotesSize();
		}
		protected override void ClearState()
		{
		}
		/// <summary>
		/// Only the slide list and slide size are exposed, both read-only; the other children are
		/// reachable only through the write and copy methods.
		/// </summary>
		public SlideIdList SlideIdList
		{
			get
			{
				return this.slideIdList;
			}
		}
		public SlideSize SlideSize
		{
			get
			{
				return this.slideSize;
			}
		}
		/// <summary>
		/// Both overloads pass the PresentationML main namespace URI; only this one forwards the
		/// declareNamespaces choice.
		/// </summary>
		public override void WriteElement(TextWriter writer, String nodeName, WriteContext rootNodeNamespaces,
												bool declareNamespaces)
		{
			this.WriteElementCore(writer, nodeName, "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces, declareNamespaces);
		}
		public override void WriteElement(TextWriter writer, String nodeName, WriteContext rootNodeNamespaces)
		{
			this.WriteElementCore(writer, nodeName, "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
		}
		/// <summary>
		/// An attribute is written when its value differs from the ResetState default or its
		/// Specified flag is set. For example, firstSlideNum of 1 with the flag false is omitted,
		/// but a parsed "1" sets the flag and is written back as firstSlideNum="1".
		/// </summary>
		public override void WriteAttributes(TextWriter writer)
		{
			if (this.serverZoom != Convert.ToString("50%", CultureInfo.InvariantCulture) || this.serverZoomSpecified) { writer.Write(" serverZoom=\""); ElementBase.WriteValue(writer, this.serverZoom); writer.Write("\""); }
			if (this.firstSlideNum != Convert.ToInt32("1", CultureInfo.InvariantCulture) || this.firstSlideNumSpecified) { writer.Write(" firstSlideNum=\""); ElementBase.WriteValue(writer, this.firstSlideNum); writer.Write("\""); }
			// For on/off values the inequality is computed by OnOffConverter.NotEqual and its
			// result tested with IsTrue, rather than with the plain != operator.
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.showSpecialPlsOnTitleSld, OnOffConverter.Parse("true"))) || this.showSpecialPlsOnTitleSldSpecified) { writer.Write(" showSpecialPlsOnTitleSld=\""); ElementBase.WriteValue(writer, this.showSpecialPlsOnTitleSld); writer.Write("\""); }
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.rtl, OnOffConverter.Parse("false"))) || this.rtlSpecified) { writer.Write(" rtl=\""); ElementBase.WriteValue(writer, this.rtl); writer.Write("\""); }
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.removePersonalInfoOnSave, OnOffConverter.Parse("false"))) || this.removePersonalInfoOnSaveSpecified) { writer.Write(" removePersonalInfoOnSave=\""); ElementBase.WriteValue(writer, this.removePersonalInfoOnSave); writer.Write("\""); }
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.compatMode, OnOffConverter.Parse("false"))) || this.compatModeSpecified) { writer.Write(" compatMode=\""); ElementBase.WriteValue(writer, this.compatMode); writer.Write("\""); }
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.strictFirstAndLastChars, OnOffConverter.Parse("true"))) || this.strictFirstAndLastCharsSpecified) { writer.Write(" strictFirstAndLastChars=\""); ElementBase.WriteValue(writer, this.strictFirstAndLastChars); writer.Write("\""); }
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.embedTrueTypeFonts, OnOffConverter.Parse("false"))) || this.embedTrueTypeFontsSpecified) { writer.Write(" embedTrueTypeFonts=\""); ElementBase.WriteValue(writer, this.embedTrueTypeFonts); writer.Write("\""); }
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.saveSubsetFonts, OnOffConverter.Parse("false"))) || this.saveSubsetFontsSpecified) { writer.Write(" saveSubsetFonts=\""); ElementBase.WriteValue(writer, this.saveSubsetFonts); writer.Write("\""); }
			if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.autoCompressPictures, OnOffConverter.Parse("true"))) || this.autoCompressPicturesSpecified) { writer.Write(" autoCompressPictures=\""); ElementBase.WriteValue(writer, this.autoCompressPictures); writer.Write("\""); }
			if (this.bookmarkIdSeed != Convert.ToUInt32("1", CultureInfo.InvariantCulture) || this.bookmarkIdSeedSpecified) { writer.Write(" bookmarkIdSeed=\""); ElementBase.WriteValue(writer, this.bookmarkIdSeed); writer.Write("\""); }
			// With no default value to compare against, conformance is written only when flagged.
			if (this.conformanceSpecified)
			{
				writer.Write(" conformance=\"");
				ElementBase.WriteValue(writer, this.conformance);
				writer.Write("\"");
			}
		}
		//--------------------------------------------------------------------
		// Writes child elements.
		//--------------------------------------------------------------------
		public override void WriteChildren(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			// Children are written in this fixed order whatever order they were read in, so moving
			// a call changes the element order in the output.
			this.WriteSldMasterIdLst(writer, rootNodeNamespaces);
			this.WriteNotesMasterIdLst(writer, rootNodeNamespaces);
			this.WriteHandoutMasterIdLst(writer, rootNodeNamespaces);
			this.WriteSldIdLst(writer, rootNodeNamespaces);
			this.WriteSldSize(writer, rootNodeNamespaces);
			this.WriteNotesSize(writer, rootNodeNamespaces);
			this.WriteSmartTags(writer, rootNodeNamespaces);
			this.WriteEmbeddedFontLst(writer, rootNodeNamespaces);
			this.WriteCustShowLst(writer, rootNodeNamespaces);
			this.WritePhotoAlbum(writer, rootNodeNamespaces);
			this.WriteCustDataLst(writer, rootNodeNamespaces);
			this.WriteKinsoku(writer, rootNodeNamespaces);
			this.WriteDefaultTextStyle(writer, rootNodeNamespaces);
			this.WriteModifyVerifier(writer, rootNodeNamespaces);
			this.WriteExtLst(writer, rootNodeNamespaces);
		}
		public void WriteSldMasterIdLst(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			// The newline is written before the null check, so an absent child still leaves an
			// empty line in the output; the same holds for every child writer below.
			writer.Write("\n");
			if (this.slideMasterIdList != null)
			{
				this.slideMasterIdList.Write(writer, "sldMasterIdLst", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteNotesMasterIdLst(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.notesMasterIdList != null)
			{
				this.notesMasterIdList.Write(writer, "notesMasterIdLst", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteHandoutMasterIdLst(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.handoutMasterIdList != null)
			{
				this.handoutMasterIdList.Write(writer, "handoutMasterIdLst", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteSldIdLst(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.slideIdList != null)
			{
				// The element name and namespace are supplied here, so the child object does not
				// decide its own tag.
				this.slideIdList.Write(writer, "sldIdLst", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteSldSize(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.slideSize != null)
			{
				this.slideSize.Write(writer, "sldSz", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteNotesSize(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.notesSize != null)
			{
				// The notes size is written under the tag notesSz although its type is the shared
				// Extents class.
				this.notesSize.Write(writer, "notesSz", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteSmartTags(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.smartTags != null)
			{
				// smartTags is held as a SlideReference and written under the smartTags tag.
				this.smartTags.Write(writer, "smartTags", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteEmbeddedFontLst(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.embeddedFontList != null)
			{
				this.embeddedFontList.Write(writer, "embeddedFontLst", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteCustShowLst(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.customShowList != null)
			{
				this.customShowList.Write(writer, "custShowLst", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WritePhotoAlbum(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.photoAlbum != null)
			{
				// photoAlbum is held as a ShowProperties and written under the photoAlbum tag.
				this.photoAlbum.Write(writer, "photoAlbum", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteCustDataLst(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.customerDataList != null)
			{
				this.customerDataList.Write(writer, "custDataLst", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteKinsoku(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.kinsoku != null)
			{
				this.kinsoku.Write(writer, "kinsoku", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteDefaultTextStyle(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.defaultTextStyle != null)
			{
				this.defaultTextStyle.Write(writer, "defaultTextStyle", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteModifyVerifier(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.modifyVerifier != null)
			{
				this.modifyVerifier.Write(writer, "modifyVerifier", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		public void WriteExtLst(TextWriter writer, WriteContext rootNodeNamespaces)
		{
			writer.Write("\n");
			if (this.extensionList != null)
			{
				// The extension list is written last of all the children.
				this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", rootNodeNamespaces);
			}
		}
		/// <summary>
		/// Builds an independent copy: attribute values and their flags are assigned directly, and
		/// each child object is duplicated with its own type's copy method, so later edits to a
		/// child of the copy do not reach this instance.
		/// </summary>
		public Presentation2 DeepCopy()
		{
			Presentation2 obj;
			obj = new Presentation2();
			// serverZoom is a string, so the reference is shared; strings are immutable, so
			// neither object can change the text the other sees.
			obj.serverZoom = this.serverZoom;
			obj.serverZoomSpecified = this.serverZoomSpecified;
			obj.firstSlideNum = this.firstSlideNum;
			obj.firstSlideNumSpecified = this.firstSlideNumSpecified;
			obj.showSpecialPlsOnTitleSld = this.showSpecialPlsOnTitleSld;
			obj.showSpecialPlsOnTitleSldSpecified = this.showSpecialPlsOnTitleSldSpecified;
			obj.rtl = this.rtl;
			obj.rtlSpecified = this.rtlSpecified;
			obj.removePersonalInfoOnSave = this.removePersonalInfoOnSave;
			obj.removePersonalInfoOnSaveSpecified = this.removePersonalInfoOnSaveSpecified;
			obj.compatMode = this.compatMode;
			obj.compatModeSpecified = this.compatModeSpecified;
			obj.strictFirstAndLastChars = this.strictFirstAndLastChars;
			obj.strictFirstAndLastCharsSpecified = this.strictFirstAndLastCharsSpecified;
			obj.embedTrueTypeFonts = this.embedTrueTypeFonts;
			obj.embedTrueTypeFontsSpecified = this.embedTrueTypeFontsSpecified;
			obj.saveSubsetFonts = this.saveSubsetFonts;
			obj.saveSubsetFontsSpecified = this.saveSubsetFontsSpecified;
			obj.autoCompressPictures = this.autoCompressPictures;
			obj.autoCompressPicturesSpecified = this.autoCompressPicturesSpecified;
			obj.bookmarkIdSeed = this.bookmarkIdSeed;
			obj.bookmarkIdSeedSpecified = this.bookmarkIdSeedSpecified;
			// conformance and its flag are copied only when flagged; otherwise the copy keeps
			// whatever its parameterless constructor left in place.
			if (this.conformanceSpecified)
			{
				obj.conformanceSpecified = true;
				obj.conformance = this.conformance;
			}
			// Each child type names its copy method differently (CreateCopy, CloneSettings,
			// CloneSize, Copy and others); a null child stays null in the copy.
			obj.slideMasterIdList = (this.slideMasterIdList != null ? this.slideMasterIdList.CreateCopy() : null);
			obj.notesMasterIdList = (this.notesMasterIdList != null ? this.notesMasterIdList.CloneSettings() : null);
			obj.handoutMasterIdList = (this.handoutMasterIdList != null ? this.handoutMasterIdList.CreateCopy() : null);
			obj.slideIdList = (this.slideIdList != null ? this.slideIdList.CreateCopy() : null);
			obj.slideSize = (this.slideSize != null ? this.slideSize.CloneSize() : null);
			// Unlike a freshly parsed instance, the copy gets a null notesSize when this one holds
			// null.
			obj.notesSize = (this.notesSize != null ? this.notesSize.Copy() : null);
			obj.smartTags = (this.smartTags != null ? this.smartTags.CopyReference() : null);
			obj.embeddedFontList = (this.embeddedFontList != null ? this.embeddedFontList.CopyEmbeddedFonts() : null);
			obj.customShowList = (this.customShowList != null ? this.customShowList.CloneCustomShows() : null);
			obj.photoAlbum = (this.photoAlbum != null ? this.photoAlbum.CreateCopy() : null);
			obj.customerDataList = (this.customerDataList != null ? this.customerDataList.CloneCustomerDataList() : null);
			obj.kinsoku = (this.kinsoku != null ? this.kinsoku.CloneSettings() : null);
			obj.defaultTextStyle = (this.defaultTextStyle != null ? this.defaultTextStyle.CloneList() : null);
			obj.modifyVerifier = (this.modifyVerifier != null ? this.modifyVerifier.CloneTyped() : null);
			obj.extensionList = (this.extensionList != null ? this.extensionList.CloneExtensionList() : null);
			return obj;
		}
		/// <summary>
		/// Exposes DeepCopy through the base-class cloning entry point, returning the copy typed as
		/// ElementBase.
		/// </summary>
		public override ElementBase CloneElement()
		{
			return this.DeepCopy();
		}
	}
}
