/*
 * Reads a DrawingML paragraph-properties element from an XmlReader into typed fields, writes it
 * back as XML text, and deep-copies it. The constructor stores each plain attribute with a
 * has-flag and builds a child object for each recognised child element. Four kind fields record
 * which member of each bullet choice group was read last. WriteAttributes emits only flagged
 * attributes, and WriteChildren emits children in a fixed sequence, with each bullet writer
 * checking its kind field so that at most one member per group is output. CopyProperties
 * reproduces the flags, values, children and kinds on a new instance, and CloneElement exposes
 * that copy through the base type.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	internal partial class ParagraphProperties : ElementBase
	{
		/// <summary>
		/// Members of the bullet color choice: the buClrTx element selects FollowText and buClr
		/// selects Color.
		/// </summary>
		internal enum BulletColorKind
		{
			FollowText,
			Color
		}

		/// <summary>
		/// The buSzTx, buSzPct and buSzPts elements select these members in that order.
		/// </summary>
		internal enum BulletSizeKind
		{
			FollowText,
			Percent,
			Points
		}

		/// <summary>
		/// The buFontTx element selects FollowText and buFont selects Font.
		/// </summary>
		internal enum BulletFontKind
		{
			FollowText,
			Font
		}

		/// <summary>
		/// The buNone, buAutoNum, buChar and buBlip elements select these members; None is also the
		/// value a fresh instance starts with.
		/// </summary>
		internal enum BulletKind
		{
			None,
			AutoNumber,
			Character,
			Picture
		}

		/// <summary>
		/// Creates an instance with no attributes flagged, all children null and every kind at its
		/// enum default; CopyProperties starts from this state.
		/// </summary>
		public ParagraphProperties()
		{
		}
	
		/// <summary>
		/// Expects the reader to be on the element's start tag. Attributes are read first, while
		/// the reader is still there, and only then does the loop below move through the content;
		/// once the reader has left the start tag, GetAttribute no longer sees these attributes.
		/// </summary>
		public ParagraphProperties(System.Xml.XmlReader reader)
			: base(reader)
		{
		
			// ATTRIBUTES

			string strValue;
			// Every attribute follows this pattern: a missing attribute (null) or an empty one
			// leaves the value at its default and the has-flag false, so it is not written back.
			// For marL="342900", marginLeft becomes 342900 and hasMarginLeft becomes true.
			strValue = reader.GetAttribute("marL", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 // Convert.ToInt32 with the invariant culture throws FormatException for text
					 // such as "1.5" and OverflowException past the Int32 range, and either
					 // exception ends construction.
					 marginLeft = System.Convert.ToInt32(strValue, System.Globalization.CultureInfo.InvariantCulture); 
					 hasMarginLeft = true; 
				 } 
			}
			strValue = reader.GetAttribute("marR", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 marginRight = System.Convert.ToInt32(strValue, System.Globalization.CultureInfo.InvariantCulture); 
					 hasMarginRight = true; 
				 } 
			}
			strValue = reader.GetAttribute("lvl", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 // No range check is made here, so any Int32 text is accepted as the level.
					 level = System.Convert.ToInt32(strValue, System.Globalization.CultureInfo.InvariantCulture); 
					 hasLevel = true; 
				 } 
			}
			strValue = reader.GetAttribute("indent", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 indent = System.Convert.ToInt32(strValue, System.Globalization.CultureInfo.InvariantCulture); 
					 hasIndent = true; 
				 } 
			}
			strValue = reader.GetAttribute("algn", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 // Enumeration-valued attributes are handed to their type's Parse method and
					 // the result is stored as returned.
					 alignment = AlignmentType.Parse(strValue); 
					 hasAlignment = true; 
				 } 
			}
			strValue = reader.GetAttribute("defTabSz", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 // defTabSz is kept as raw text: Convert.ToString of a string returns that
					 // string, so no numeric check happens and the same text is written back.
					 defaultTabSize = System.Convert.ToString(strValue, System.Globalization.CultureInfo.InvariantCulture); 
					 hasDefaultTabSize = true; 
				 } 
			}
			strValue = reader.GetAttribute("rtl", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 // The rtl and line-break/punctuation flags keep both value and has-flag,
					 // because a present attribute with value false must still be written out,
					 // while an absent one must not.
					 rtl = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(strValue); 
					 hasRtl = true; 
				 } 
			}
			strValue = reader.GetAttribute("eaLnBrk", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 eaLineBreak = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(strValue); 
					 hasEaLineBreak = true; 
				 } 
			}
			strValue = reader.GetAttribute("fontAlgn", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 fontAlignment = FontAlignmentType.Parse(strValue); 
					 hasFontAlignment = true; 
				 } 
			}
			strValue = reader.GetAttribute("latinLnBrk", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 latinLineBreak = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(strValue); 
					 hasLatinLineBreak = true; 
				 } 
			}
			strValue = reader.GetAttribute("hangingPunct", "");
			if (strValue != null) 
			{
				 if (strValue.Length > 0) 
				 { 
					 hangingPunct = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(strValue); 
					 hasHangingPunct = true; 
				 } 
			}
			// ELEMENTS

			bool skipped = false;
			// The loop stops only at EOF. Every element node the reader yields after the start tag
			// is checked, except those stepped over by Skip or consumed through a child's subtree
			// reader.
			while (!reader.EOF)
			{
				// skipped means the previous pass called reader.Skip(), which already left the
				// reader on the next node; calling Read as well would step past that node, which
				// may be a sibling element.
				if (!skipped)
				{
					reader.Read();
				}
				skipped = false;
				if (reader.NodeType != System.Xml.XmlNodeType.Element)
				{
					// Text, whitespace, comments and end tags are passed over.
					continue;
				}
				// A true result from the base ProcessElement makes the loop skip this whole
				// element instead of matching it below.
				skipped = this.ProcessElement(reader);
				if (skipped)
				{
					reader.Skip();
					continue;
				}
				// Names not listed here fall through with no action, and the next Read continues
				// from that element's start tag.
				switch (reader.LocalName)
				{
				
					case "lnSpc":
					{
						// ReadSubtree gives a reader bounded by this child element, and the first
						// Read places it on the child's start tag before the child constructor
						// gets it; reading through it also advances the outer reader.
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						lineSpacing = new ParagraphSpacing(subReader);
						break;
					}
					case "spcBef":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						spaceBefore = new ParagraphSpacing(subReader);
						break;
					}
					case "spcAft":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						spaceAfter = new ParagraphSpacing(subReader);
						break;
					}
					case "buClrTx":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletColorText = new ListElement(subReader);
						// Each bullet choice case stores its child and sets its group's kind. If
						// several members of one group appear, every one is stored, but the last
						// one read decides the kind, and only that member is written back.
						bulletColorKind = ParagraphProperties.BulletColorKind.FollowText;
						break;
					}
					case "buClr":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletColor = new ColorChoice2(subReader);
						bulletColorKind = ParagraphProperties.BulletColorKind.Color;
						break;
					}
					case "buSzTx":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletSizeText = new TextElement(subReader);
						bulletSizeKind = ParagraphProperties.BulletSizeKind.FollowText;
						break;
					}
					case "buSzPct":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletSizePercent = new IntValueElement(subReader);
						bulletSizeKind = ParagraphProperties.BulletSizeKind.Percent;
						break;
					}
					case "buSzPts":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletSizePoints = new OptionalIntElement(subReader);
						bulletSizeKind = ParagraphProperties.BulletSizeKind.Points;
						break;
					}
					case "buFontTx":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletFontText = new FillStubA(subReader);
						bulletFontKind = ParagraphProperties.BulletFontKind.FollowText;
						break;
					}
					case "buFont":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletFont = new TextFont(subReader);
						bulletFontKind = ParagraphProperties.BulletFontKind.Font;
						break;
					}
					case "buNone":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletNone = new EmptyTextElement(subReader);
						// None is also the default kind, so a paragraph with no bullet element
						// writes the same way, except that bulletNone stays null and no buNone
						// element is emitted.
						bulletKind = ParagraphProperties.BulletKind.None;
						break;
					}
					case "buAutoNum":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletAutoNumber = new AutoNumberBullet(subReader);
						bulletKind = ParagraphProperties.BulletKind.AutoNumber;
						break;
					}
					case "buChar":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletCharacter = new BulletCharElement(subReader);
						bulletKind = ParagraphProperties.BulletKind.Character;
						break;
					}
					case "buBlip":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						bulletPicture = new BlipFill(subReader);
						bulletKind = ParagraphProperties.BulletKind.Picture;
						break;
					}
					case "tabLst":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						tabList = new TabStopList(subReader);
						break;
					}
					case "defRPr":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						defaultRunProperties = new TextCharacterProperties(subReader);
						break;
					}
					case "extLst":
					{
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						subReader.Read();
						extensionList = new ExtensionList2(subReader);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Each attribute value below is paired with a has-flag; the value counts only while its
		/// flag is true, and the flag alone decides whether WriteAttributes and CopyProperties use
		/// it.
		/// </summary>
		private int marginLeft;

		private bool hasMarginLeft;

		private int marginRight;

		private bool hasMarginRight;

		private int level;

		private bool hasLevel;

		private int indent;

		private bool hasIndent;

		private AlignmentType alignment;

		private bool hasAlignment;

		private string defaultTabSize;

		private bool hasDefaultTabSize;

		private bool rtl;

		private bool hasRtl;

		private bool eaLineBreak;

		private bool hasEaLineBreak;

		private FontAlignmentType fontAlignment;

		private bool hasFontAlignment;

		private bool latinLineBreak;

		private bool hasLatinLineBreak;

		private bool hangingPunct;

		private bool hasHangingPunct;

		/// <summary>
		/// Child element objects; null means the element was not read, and then only a newline (or
		/// nothing, for a choice member) is written in its place.
		/// </summary>
		private ParagraphSpacing lineSpacing;

		private ParagraphSpacing spaceBefore;

		private ParagraphSpacing spaceAfter;

		private ListElement bulletColorText;

		private ColorChoice2 bulletColor;

		private TextElement bulletSizeText;

		private IntValueElement bulletSizePercent;

		private OptionalIntElement bulletSizePoints;

		private FillStubA bulletFontText;

		private TextFont bulletFont;

		private EmptyTextElement bulletNone;

		private AutoNumberBullet bulletAutoNumber;

		private BulletCharElement bulletCharacter;

		private BlipFill bulletPicture;

		private TabStopList tabList;

		private TextCharacterProperties defaultRunProperties;

		private ExtensionList2 extensionList;

		/// <summary>
		/// Selectors for the four bullet choice groups. Their defaults are the first enum members
		/// (FollowText for color, size and font, None for the bullet), so a new or bullet-free
		/// instance selects those members.
		/// </summary>
		private BulletColorKind bulletColorKind;

		private BulletSizeKind bulletSizeKind;

		private BulletFontKind bulletFontKind;

		private BulletKind bulletKind;

		//Clear

		protected override void ResetState()
		{
			// Only the has-flags are cleared. Stored values stay but are no longer written or
			// copied, and child objects are untouched, so WriteChildren still emits them.
			hasMarginLeft = false;
			hasMarginRight = false;
			hasLevel = false;
			hasIndent = false;
			hasAlignment = false;
			hasDefaultTabSize = false;
			hasRtl = false;
			hasEaLineBreak = false;
			hasFontAlignment = false;
			hasLatinLineBreak = false;
			hasHangingPunct = false;
		}

		protected override void InitializeState()
		{
		}

		protected override void ClearState()
		{
		}

		//Serialize Attributes
		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			// Both overloads pass the DrawingML main namespace and leave element framing to
			// WriteElementCore; this one also forwards whether namespace declarations are written.
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);

			
		}

		public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			
		}

		public override void WriteAttributes(System.IO.TextWriter writer)
		{
			// Attributes are written only when flagged and always in this order, each as a leading
			// space, the name, an opening quote, WriteValue's text and a closing quote.
			if (hasMarginLeft) 
			{
				writer.Write(" marL=\"");
				WriteValue(writer, marginLeft);
				writer.Write("\"");
			}
			if (hasMarginRight) 
			{
				writer.Write(" marR=\"");
				WriteValue(writer, marginRight);
				writer.Write("\"");
			}
			if (hasLevel) 
			{
				writer.Write(" lvl=\"");
				WriteValue(writer, level);
				writer.Write("\"");
			}
			if (hasIndent) 
			{
				writer.Write(" indent=\"");
				WriteValue(writer, indent);
				writer.Write("\"");
			}
			if (hasAlignment) 
			{
				writer.Write(" algn=\"");
				WriteValue(writer, alignment);
				writer.Write("\"");
			}
			if (this.hasDefaultTabSize) 
			{
				writer.Write(" defTabSz=\"");
				WriteValue(writer, defaultTabSize);
				writer.Write("\"");
			}
			if (hasRtl) 
			{
				writer.Write(" rtl=\"");
				WriteValue(writer, rtl);
				writer.Write("\"");
			}
			if (hasEaLineBreak) 
			{
				writer.Write(" eaLnBrk=\"");
				WriteValue(writer, eaLineBreak);
				writer.Write("\"");
			}
			if (hasFontAlignment) 
			{
				writer.Write(" fontAlgn=\"");
				WriteValue(writer, fontAlignment);
				writer.Write("\"");
			}
			if (hasLatinLineBreak) 
			{
				writer.Write(" latinLnBrk=\"");
				WriteValue(writer, latinLineBreak);
				writer.Write("\"");
			}
			if (hasHangingPunct) 
			{
				writer.Write(" hangingPunct=\"");
				WriteValue(writer, hangingPunct);
				writer.Write("\"");
			}
			
		}

		//Serialize Elements
		public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
		{
			// These calls fix the child order in the output whatever order the input used; moving
			// a call moves that element in the XML, and the DrawingML schema constrains this
			// sequence.
			this.WriteLineSpacing(writer, context);
			this.WriteSpaceBefore(writer, context);
			this.WriteSpaceAfter(writer, context);
			this.WriteBulletColorText(writer, context);
			this.WriteBulletColor(writer, context);
			this.WriteBulletSizeText(writer, context);
			this.WriteBulletSizePercent(writer, context);
			this.WriteBulletSizePoints(writer,context);
			this.WriteBulletFontText(writer,context);
			this.WriteBulletFont(writer,context);
			this.WriteBulletNone(writer,context);
			this.WriteBulletAutoNumber(writer,context);
			this.WriteBulletChar(writer,context);
			this.WriteBulletPicture(writer,context);
			this.WriteTabList(writer,context);
			this.WriteDefaultRunProperties(writer,context);
			this.WriteExtensionList(writer,context);
		}
		public void WriteLineSpacing(System.IO.TextWriter writer, WriteContext context)
		{
			// The newline is written even when the child is null, so absent children still leave
			// blank lines; every child outside the bullet choice groups follows this pattern.
			writer.Write("\n");
			if (this.lineSpacing != null)
			{
				this.lineSpacing.Write(writer, "lnSpc", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteSpaceBefore(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.spaceBefore != null)
			{
				this.spaceBefore.Write(writer, "spcBef", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteSpaceAfter(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.spaceAfter != null)
			{
				this.spaceAfter.Write(writer, "spcAft", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}
		public void WriteBulletColorText(System.IO.TextWriter writer, WriteContext context)
		{
			// Choice members write nothing, not even a newline, unless their kind is selected.
			// With the default FollowText and no buClrTx read, this writes only a newline.
			if (this.bulletColorKind == BulletColorKind.FollowText)
			{
				writer.Write("\n");
				if (this.bulletColorText != null)
				{
					this.bulletColorText.Write(writer, "buClrTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
				
			}
		}

		public void WriteBulletColor(System.IO.TextWriter writer, WriteContext context)
		{
			if (this.bulletColorKind == BulletColorKind.Color)
			{
				writer.Write("\n");
				if (this.bulletColor != null)
				{
					this.bulletColor.Write(writer, "buClr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletSizeText(System.IO.TextWriter writer, WriteContext context)
		{
			if (this.bulletSizeKind == BulletSizeKind.FollowText)
			{
				writer.Write("\n");
				if (this.bulletSizeText != null)
				{
					this.bulletSizeText.Write(writer, "buSzTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletSizePercent(System.IO.TextWriter writer, WriteContext context)
		{
			// After a buSzPct element is read the kind is Percent, so this method writes buSzPct
			// while WriteBulletSizeText and WriteBulletSizePoints write nothing.
			if (this.bulletSizeKind == BulletSizeKind.Percent)
			{
				writer.Write("\n");
				if (this.bulletSizePercent != null)
				{
					this.bulletSizePercent.Write(writer, "buSzPct", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletSizePoints(System.IO.TextWriter writer, WriteContext context)
		{
			if (this.bulletSizeKind == BulletSizeKind.Points)
			{
				writer.Write("\n");
				if (this.bulletSizePoints != null)
				{
					this.bulletSizePoints.Write(writer, "buSzPts", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletFontText(System.IO.TextWriter writer, WriteContext context)
		{
			if (this.bulletFontKind == BulletFontKind.FollowText)
			{
				writer.Write("\n");
				if (this.bulletFontText != null)
				{
					this.bulletFontText.Write(writer, "buFontTx", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletFont(System.IO.TextWriter writer, WriteContext context)
		{
			if (this.bulletFontKind == BulletFontKind.Font)
			{
				writer.Write("\n");
				if (this.bulletFont != null)
				{
					this.bulletFont.Write(writer, "buFont", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletNone(System.IO.TextWriter writer, WriteContext context)
		{
			// With the default BulletKind.None this branch runs for every paragraph that had no
			// bullet element, writing just a newline because bulletNone is null.
			if (this.bulletKind == BulletKind.None)
			{
				writer.Write("\n");
				if (this.bulletNone != null)
				{
					this.bulletNone.Write(writer, "buNone", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletAutoNumber(System.IO.TextWriter writer, WriteContext context)
		{
			if (this.bulletKind == BulletKind.AutoNumber)
			{
				writer.Write("\n");
				if (this.bulletAutoNumber != null)
				{
					this.bulletAutoNumber.Write(writer, "buAutoNum", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletChar(System.IO.TextWriter writer, WriteContext context)
		{
			if (this.bulletKind == BulletKind.Character)
			{
				writer.Write("\n");
				if (this.bulletCharacter != null)
				{
					this.bulletCharacter.Write(writer, "buChar", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			}
		}

		public void WriteBulletPicture(System.IO.TextWriter writer, WriteContext context)
		{
			if (this.bulletKind == BulletKind.Picture)
			{
				writer.Write("\n");
				if (this.bulletPicture != null)
				{
					this.bulletPicture.Write(writer, "buBlip", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
				}
			} 
		}
		public void WriteTabList(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.tabList != null)
			{
				this.tabList.Write(writer, "tabLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
		}

		public void WriteDefaultRunProperties(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.defaultRunProperties != null)
			{
				this.defaultRunProperties.Write(writer, "defRPr", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}

		}

		public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context)
		{
			writer.Write("\n");
			if (this.extensionList != null)
			{
				this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
			}
          
		}
      
		// CLONE
		public ParagraphProperties CopyProperties()
		{
			// Starting from the default constructor means unflagged attributes stay unflagged on
			// the copy instead of carrying over their stored values.
			ParagraphProperties copy = new ParagraphProperties();

			if (this.hasMarginLeft == true)
			{
				copy.hasMarginLeft = true;
				copy.marginLeft = this.marginLeft;
			}
			if (this.hasMarginRight == true)
			{
				copy.hasMarginRight = true;
				copy.marginRight = this.marginRight;
			}
			if (this.hasLevel == true)
			{
				copy.hasLevel = true;
				copy.level = this.level;
			}
			if (this.hasIndent == true)
			{
				copy.hasIndent = true;
				copy.indent = this.indent;
			}
			if (this.hasAlignment == true)
			{
				copy.hasAlignment = true;
				copy.alignment = this.alignment;
			}
			if (this.hasDefaultTabSize == true)
			{
				copy.hasDefaultTabSize = true;
				copy.defaultTabSize = this.defaultTabSize;
			}
			if ( this.hasRtl == true)
			{
				copy.hasRtl = true;
				copy.rtl = this.rtl;
			}
			if ( this.hasEaLineBreak == true)
			{
				copy.hasEaLineBreak = true;
				copy.eaLineBreak = this.eaLineBreak;
			}
			if (this.hasFontAlignment == true)
			{
				copy.hasFontAlignment = true;
				copy.fontAlignment = this.fontAlignment;
			}
			if (this.hasLatinLineBreak == true)
			{
				copy.hasLatinLineBreak = true;
				copy.latinLineBreak = this.latinLineBreak;
			}
			if (this.hasHangingPunct == true)
			{
				copy.hasHangingPunct = true;
				copy.hangingPunct = this.hangingPunct;
			}
			// Each non-null child is passed to its own type's copy method and null children stay
			// null; how deep each copy goes depends on those methods.
			copy.lineSpacing = this.lineSpacing == null ? null : this.lineSpacing.Clone();
			copy.spaceBefore = this.spaceBefore == null ? null : this.spaceBefore.Clone();
			copy.spaceAfter = this.spaceAfter == null ? null : this.spaceAfter.Clone();
			copy.bulletColorText = this.bulletColorText == null ? null : this.bulletColorText.CreateEmpty();
			copy.bulletColor = this.bulletColor == null ? null : this.bulletColor.Duplicate();
			copy.bulletSizeText = this.bulletSizeText == null ? null : this.bulletSizeText.CreateEmpty();
			copy.bulletSizePercent = this.bulletSizePercent == null ? null : this.bulletSizePercent.CloneWithValue();
			copy.bulletSizePoints = this.bulletSizePoints == null ? null : this.bulletSizePoints.CloneWithValue();
			copy.bulletFontText = this.bulletFontText == null ? null : this.bulletFontText.CreateCopy();
			copy.bulletFont = this.bulletFont == null ? null : this.bulletFont.Copy();
			copy.bulletNone = this.bulletNone == null ? null : this.bulletNone.Clone();
			copy.bulletAutoNumber = this.bulletAutoNumber == null ? null : this.bulletAutoNumber.Clone();
			copy.bulletCharacter = this.bulletCharacter == null ? null : this.bulletCharacter.DuplicateChar();
			copy.bulletPicture = this.bulletPicture == null ? null : this.bulletPicture.Copy();
			copy.tabList = this.tabList == null ? null : this.tabList.Clone();
			copy.defaultRunProperties = this.defaultRunProperties == null ? null : this.defaultRunProperties.CopyProperties();
			copy.extensionList = this.extensionList == null ? null : this.extensionList.Clone();
			// The kinds must be copied as well; otherwise the copy would fall back to the defaults
			// and write different bullet members from the ones this instance writes.
			copy.bulletColorKind = this.bulletColorKind;
			copy.bulletSizeKind = this.bulletSizeKind;
			copy.bulletFontKind = this.bulletFontKind;
			copy.bulletKind = this.bulletKind;
			 
			return copy;
		}

		public override ElementBase CloneElement()
		{
			// Lets code holding an ElementBase clone this element; the result is the same as
			// calling CopyProperties.
			return this.CopyProperties();
		}
	}
}
