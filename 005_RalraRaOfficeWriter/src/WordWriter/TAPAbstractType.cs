/*
 * Holds the formatting values of one table row as plain fields, each read and written through a
 * property or a get/set method pair that stores or returns the value directly, with no range
 * check, copying or change notice. Scalar settings, widths and cell spacing or padding use private
 * fields behind properties. The cell arrays and the six border codes are protected fields, so a
 * derived type can reach them without going through the accessors. The border accessors, except
 * getBrcBottom, are virtual so a subclass can change how borders are stored or read. Size returns
 * a fixed value that does not depend on anything stored here.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/*
	* The TAP stores table formatting information.
	* A  stores the specification of table row.  The
	* first byte of the TAP is a count of the number of columns.  Following this is
	* a rgdxaCenter array which gives the distance from the center of the document
	* (at the time the table is originally inserted, about the same thing as the
	* horizontal center of the page) to each cell boundary.  Each TC (which is the
	* attribute class for table cells) corresponds to a single cell and
	* its width as indicated by two entries in the center array, but where the first
	* TC lies at the span [rgdxaCenter[1],rgdxaCenter[0]] in the table.  Thus the count
	* of entries in the rgdxaCenter array is one greater than the count of columns/cells
	* in the table
	*/
	internal abstract class TAPAbstractType
	{
		/// <summary>
		/// Always 240, whatever ItcMac or the array lengths hold. A row with one cell and a row
		/// with many cells report the same size.
		/// </summary>
		public int Size
		{
			get
			{
				return 240;
			}
			
		}
				
		/// <summary>
		/// Backing fields for the properties below; each private field can be reached only through
		/// its matching property.
		/// </summary>
		private int field_1_jc;

        private int field_2_dxaGapHalf;

		private int field_3_dyaRowHeight;

        private bool field_4_fCantSplit;

		private bool field_5_fTableHeader;

		private bool field_6_fAutoFit;
		
		private int field_7_tlp;
		
		/// <summary>
		/// Nothing in this type ties itcMac to the lengths of rgdxaCenter, rgtc or rgshd. Whoever
		/// sets one must keep the others consistent.
		/// </summary>
		private short field_8_itcMac;
		
		/// <summary>
		/// Protected, so derived classes may read or replace the array directly, bypassing
		/// RgdxaCenter. It stays null until something assigns it, because no initializer or
		/// constructor here allocates it.
		/// </summary>
		protected short[] field_9_rgdxaCenter;
		
		/// <summary>
		/// Null until assigned, like the center array. Derived code may index it directly, so it
		/// must be set before any per-cell access.
		/// </summary>
		protected TableCellDescriptor[] field_10_rgtc;
		
		/// <summary>
		/// Exposed only through getRgshd and setRgshd, not through a property. It is separate from
		/// the single field_18_shd value.
		/// </summary>
		protected ShadingDescriptor[] field_11_rgshd;
		
		/// <summary>
		/// The six border codes are protected and null until set. They have no properties, only the
		/// get/set methods at the end of the type.
		/// </summary>
		protected BorderCode field_12_brcBottom;
		
		protected BorderCode field_13_brcTop;
		
		protected BorderCode field_14_brcLeft;
		
		protected BorderCode field_15_brcRight;
		
		protected BorderCode field_16_brcVertical;
		
		protected BorderCode field_17_brcHorizontal;
		
		/// <summary>
		/// A single shading value, distinct from the per-cell rgshd array, and reached through the
		/// Shd property.
		/// </summary>
		private ShadingDescriptor field_18_shd;
		
		private int field_19_dxaAbs;
		
		private int field_20_dyaAbs;
		
		/// <summary>
		/// The pc values and every fts value are signed bytes, so they can hold only -128 to 127. A
		/// larger int must be cast before assignment and then wraps, for example 200 becomes -56.
		/// </summary>
		private sbyte field_21_pcHorz;
		
		private sbyte field_22_pcVert;
		
		/// <summary>
		/// Each width is a pair, an sbyte fts and a short w, for before, after, indent and the row
		/// itself. The two halves are set separately and nothing checks that they agree.
		/// </summary>
		private sbyte field_23_ftsWidthBefore;
		
		private short field_24_wWidthBefore;
		
		private sbyte field_25_ftsWidthAfter;
		
		private short field_26_wWidthAfter;
		
		private sbyte field_27_ftsWidthIndent;
		
		private short field_28_wWidthIndent;
		
		private sbyte field_29_ftsWidth;
		
		private short field_30_wWidth;
		
		/// <summary>
		/// Default cell spacing is stored as four fts sbytes followed by four w shorts, in the
		/// order top, left, bottom, right. The padding, outer spacing and outer padding groups
		/// below use the same layout.
		/// </summary>
		private sbyte field_31_ftsCellSpacingDefaultTop;
		
		private sbyte field_32_ftsCellSpacingDefaultLeft;
		
		private sbyte field_33_ftsCellSpacingDefaultBottom;
		
		private sbyte field_34_ftsCellSpacingDefaultRight;
		
		private short field_35_wCellSpacingDefaultTop;
		
		private short field_36_wCellSpacingDefaultLeft;
		
		private short field_37_wCellSpacingDefaultBottom;
		
		private short field_38_wCellSpacingDefaultRight;
		
		private sbyte field_39_ftsCellPaddingDefaultTop;
		
		private sbyte field_40_ftsCellPaddingDefaultLeft;
		
		private sbyte field_41_ftsCellPaddingDefaultBottom;
		
		private sbyte field_42_ftsCellPaddingDefaultRight;
		
		private short field_43_wCellPaddingDefaultTop;
		
		private short field_44_wCellPaddingDefaultLeft;
		
		private short field_45_wCellPaddingDefaultBottom;
		
		private short field_46_wCellPaddingDefaultRight;
		
		private sbyte field_47_ftsCellSpacingOuterTop;
		
		private sbyte field_48_ftsCellSpacingOuterLeft;
		
		private sbyte field_49_ftsCellSpacingOuterBottom;
		
		private sbyte field_50_ftsCellSpacingOuterRight;
		
		private short field_51_wCellSpacingOuterTop;
		
		private short field_52_wCellSpacingOuterLeft;
		
		private short field_53_wCellSpacingOuterBottom;
		
		private short field_54_wCellSpacingOuterRight;
		
		private sbyte field_55_ftsCellPaddingOuterTop;
		
		private sbyte field_56_ftsCellPaddingOuterLeft;
		
		private sbyte field_57_ftsCellPaddingOuterBottom;
		
		private sbyte field_58_ftsCellPaddingOuterRight;
		
		private short field_59_wCellPaddingOuterTop;
		
		private short field_60_wCellPaddingOuterLeft;
		
		private short field_61_wCellPaddingOuterBottom;
		
		private short field_62_wCellPaddingOuterRight;
		
		private bool field_63_fKeepFollow;
		
		/// <summary>
		/// Like every property in this type, the setter stores the value as given and the getter
		/// returns it unchanged, so any value the int or short range allows is accepted.
		/// </summary>
		public int Jc
		{
			get
			{
				return field_1_jc;
			}
			
			set
			{
				field_1_jc = value;
			}
			
		}
		
		public int DxaGapHalf
		{
			get
			{
				return field_2_dxaGapHalf;
			}
			
			set
			{
				field_2_dxaGapHalf = value;
			}
			
		}
		
		public int DyaRowHeight
		{
			get
			{
				return field_3_dyaRowHeight;
			}
			
			set
			{
				field_3_dyaRowHeight = value;
			}
			
		}
		
		public bool FCantSplit
		{
			get
			{
				return field_4_fCantSplit;
			}
			
			set
			{
				field_4_fCantSplit = value;
			}
			
		}
		
		public bool FTableHeader
		{
			get
			{
				return field_5_fTableHeader;
			}
			
			set
			{
				field_5_fTableHeader = value;
			}
			
		}
		
		public bool FAutoFit
		{
			get
			{
				return field_6_fAutoFit;
			}
			
			set
			{
				field_6_fAutoFit = value;
			}
			
		}
		
		public int Tlp
		{
			get
			{
				return field_7_tlp;
			}
			
			set
			{
				field_7_tlp = value;
			}
			
		}
		
		/// <summary>
		/// A short, so at most 32767. Changing it does not resize RgdxaCenter or Rgtc.
		/// </summary>
		public short ItcMac
		{
			get
			{
				return field_8_itcMac;
			}
			
			set
			{
				field_8_itcMac = value;
			}
			
		}
		
		/// <summary>
		/// Returns the stored array itself, not a copy, so changing an element through the result
		/// changes this object. Before any assignment the result is null.
		/// </summary>
		public short[] RgdxaCenter
		{
			get
			{
				return field_9_rgdxaCenter;
			}
			
			set
			{
				field_9_rgdxaCenter = value;
			}
			
		}
		
		/// <summary>
		/// Same sharing as RgdxaCenter: the setter keeps the caller's array, so later edits the
		/// caller makes to it show up here.
		/// </summary>
		public TableCellDescriptor[] Rgtc
		{
			get
			{
				return field_10_rgtc;
			}
			
			set
			{
				field_10_rgtc = value;
			}
			
		}
		
		/// <summary>
		/// Stores the descriptor reference as given, with no clone, so two rows given the same
		/// object share it.
		/// </summary>
		public ShadingDescriptor Shd
		{
			get
			{
				return field_18_shd;
			}
			
			set
			{
				field_18_shd = value;
			}
			
		}
		
		public int DxaAbs
		{
			get
			{
				return field_19_dxaAbs;
			}
			
			set
			{
				field_19_dxaAbs = value;
			}
			
		}
		
		public int DyaAbs
		{
			get
			{
				return field_20_dyaAbs;
			}
			
			set
			{
				field_20_dyaAbs = value;
			}
			
		}
		
		/// <summary>
		/// Both pc values use the sbyte range described at their fields. Setting one does not
		/// affect the other.
		/// </summary>
		public sbyte PcHorz
		{
			get
			{
				return field_21_pcHorz;
			}
			
			set
			{
				field_21_pcHorz = value;
			}
			
		}
		
		public sbyte PcVert
		{
			get
			{
				return field_22_pcVert;
			}
			
			set
			{
				field_22_pcVert = value;
			}
			
		}
		
		/// <summary>
		/// Set FtsWidthBefore together with WWidthBefore; the getters return each half on its own.
		/// </summary>
		public sbyte FtsWidthBefore
		{
			get
			{
				return field_23_ftsWidthBefore;
			}
			
			set
			{
				field_23_ftsWidthBefore = value;
			}
			
		}
		
		public short WWidthBefore
		{
			get
			{
				return field_24_wWidthBefore;
			}
			
			set
			{
				field_24_wWidthBefore = value;
			}
			
		}
		
		public sbyte FtsWidthAfter
		{
			get
			{
				return field_25_ftsWidthAfter;
			}
			
			set
			{
				field_25_ftsWidthAfter = value;
			}
			
		}
		
		public short WWidthAfter
		{
			get
			{
				return field_26_wWidthAfter;
			}
			
			set
			{
				field_26_wWidthAfter = value;
			}
			
		}
		
		public sbyte FtsWidthIndent
		{
			get
			{
				return field_27_ftsWidthIndent;
			}
			
			set
			{
				field_27_ftsWidthIndent = value;
			}
			
		}
		
		public short WWidthIndent
		{
			get
			{
				return field_28_wWidthIndent;
			}
			
			set
			{
				field_28_wWidthIndent = value;
			}
			
		}
		
		/// <summary>
		/// FtsWidth and WWidth describe the row width as a pair and, like the other pairs, are
		/// independent fields.
		/// </summary>
		public sbyte FtsWidth
		{
			get
			{
				return field_29_ftsWidth;
			}
			
			set
			{
				field_29_ftsWidth = value;
			}
			
		}
		
		public short WWidth
		{
			get
			{
				return field_30_wWidth;
			}
			
			set
			{
				field_30_wWidth = value;
			}
			
		}
		
		public sbyte FtsCellSpacingDefaultTop
		{
			get
			{
				return field_31_ftsCellSpacingDefaultTop;
			}
			
			set
			{
				field_31_ftsCellSpacingDefaultTop = value;
			}
			
		}
		
		public sbyte FtsCellSpacingDefaultLeft
		{
			get
			{
				return field_32_ftsCellSpacingDefaultLeft;
			}
			
			set
			{
				field_32_ftsCellSpacingDefaultLeft = value;
			}
			
		}
		
		public sbyte FtsCellSpacingDefaultBottom
		{
			get
			{
				return field_33_ftsCellSpacingDefaultBottom;
			}
			
			set
			{
				field_33_ftsCellSpacingDefaultBottom = value;
			}
			
		}
		
		public sbyte FtsCellSpacingDefaultRight
		{
			get
			{
				return field_34_ftsCellSpacingDefaultRight;
			}
			
			set
			{
				field_34_ftsCellSpacingDefaultRight = value;
			}
			
		}
		
		public short WCellSpacingDefaultTop
		{
			get
			{
				return field_35_wCellSpacingDefaultTop;
			}
			
			set
			{
				field_35_wCellSpacingDefaultTop = value;
			}
			
		}
		
		public short WCellSpacingDefaultLeft
		{
			get
			{
				return field_36_wCellSpacingDefaultLeft;
			}
			
			set
			{
				field_36_wCellSpacingDefaultLeft = value;
			}
			
		}
		
		public short WCellSpacingDefaultBottom
		{
			get
			{
				return field_37_wCellSpacingDefaultBottom;
			}
			
			set
			{
				field_37_wCellSpacingDefaultBottom = value;
			}
			
		}
		
		public short WCellSpacingDefaultRight
		{
			get
			{
				return field_38_wCellSpacingDefaultRight;
			}
			
			set
			{
				field_38_wCellSpacingDefaultRight = value;
			}
			
		}
		
		public sbyte FtsCellPaddingDefaultTop
		{
			get
			{
				return field_39_ftsCellPaddingDefaultTop;
			}
			
			set
			{
				field_39_ftsCellPaddingDefaultTop = value;
			}
			
		}
		
		public sbyte FtsCellPaddingDefaultLeft
		{
			get
			{
				return field_40_ftsCellPaddingDefaultLeft;
			}
			
			set
			{
				field_40_ftsCellPaddingDefaultLeft = value;
			}
			
		}
		
		public sbyte FtsCellPaddingDefaultBottom
		{
			get
			{
				return field_41_ftsCellPaddingDefaultBottom;
			}
			
			set
			{
				field_41_ftsCellPaddingDefaultBottom = value;
			}
			
		}
		
		public sbyte FtsCellPaddingDefaultRight
		{
			get
			{
				return field_42_ftsCellPaddingDefaultRight;
			}
			
			set
			{
				field_42_ftsCellPaddingDefaultRight = value;
			}
			
		}
		
		public short WCellPaddingDefaultTop
		{
			get
			{
				return field_43_wCellPaddingDefaultTop;
			}
			
			set
			{
				field_43_wCellPaddingDefaultTop = value;
			}
			
		}
		
		public short WCellPaddingDefaultLeft
		{
			get
			{
				return field_44_wCellPaddingDefaultLeft;
			}
			
			set
			{
				field_44_wCellPaddingDefaultLeft = value;
			}
			
		}
		
		public short WCellPaddingDefaultBottom
		{
			get
			{
				return field_45_wCellPaddingDefaultBottom;
			}
			
			set
			{
				field_45_wCellPaddingDefaultBottom = value;
			}
			
		}
		
		public short WCellPaddingDefaultRight
		{
			get
			{
				return field_46_wCellPaddingDefaultRight;
			}
			
			set
			{
				field_46_wCellPaddingDefaultRight = value;
			}
			
		}
		
		public sbyte FtsCellSpacingOuterTop
		{
			get
			{
				return field_47_ftsCellSpacingOuterTop;
			}
			
			set
			{
				field_47_ftsCellSpacingOuterTop = value;
			}
			
		}
		
		public sbyte FtsCellSpacingOuterLeft
		{
			get
			{
				return field_48_ftsCellSpacingOuterLeft;
			}
			
			set
			{
				field_48_ftsCellSpacingOuterLeft = value;
			}
			
		}
		
		public sbyte FtsCellSpacingOuterBottom
		{
			get
			{
				return field_49_ftsCellSpacingOuterBottom;
			}
			
			set
			{
				field_49_ftsCellSpacingOuterBottom = value;
			}
			
		}
		
		public sbyte FtsCellSpacingOuterRight
		{
			get
			{
				return field_50_ftsCellSpacingOuterRight;
			}
			
			set
			{
				field_50_ftsCellSpacingOuterRight = value;
			}
			
		}
		
		public short WCellSpacingOuterTop
		{
			get
			{
				return field_51_wCellSpacingOuterTop;
			}
			
			set
			{
				field_51_wCellSpacingOuterTop = value;
			}
			
		}
		
		public short WCellSpacingOuterLeft
		{
			get
			{
				return field_52_wCellSpacingOuterLeft;
			}
			
			set
			{
				field_52_wCellSpacingOuterLeft = value;
			}
			
		}
		
		public short WCellSpacingOuterBottom
		{
			get
			{
				return field_53_wCellSpacingOuterBottom;
			}
			
			set
			{
				field_53_wCellSpacingOuterBottom = value;
			}
			
		}
		
		public short WCellSpacingOuterRight
		{
			get
			{
				return field_54_wCellSpacingOuterRight;
			}
			
			set
			{
				field_54_wCellSpacingOuterRight = value;
			}
			
		}
		
		public sbyte FtsCellPaddingOuterTop
		{
			get
			{
				return field_55_ftsCellPaddingOuterTop;
			}
			
			set
			{
				field_55_ftsCellPaddingOuterTop = value;
			}
			
		}
		
		public sbyte FtsCellPaddingOuterLeft
		{
			get
			{
				return field_56_ftsCellPaddingOuterLeft;
			}
			
			set
			{
				field_56_ftsCellPaddingOuterLeft = value;
			}
			
		}
		
		public sbyte FtsCellPaddingOuterBottom
		{
			get
			{
				return field_57_ftsCellPaddingOuterBottom;
			}
			
			set
			{
				field_57_ftsCellPaddingOuterBottom = value;
			}
			
		}
		
		public sbyte FtsCellPaddingOuterRight
		{
			get
			{
				return field_58_ftsCellPaddingOuterRight;
			}
			
			set
			{
				field_58_ftsCellPaddingOuterRight = value;
			}
			
		}
		
		public short WCellPaddingOuterTop
		{
			get
			{
				return field_59_wCellPaddingOuterTop;
			}
			
			set
			{
				field_59_wCellPaddingOuterTop = value;
			}
			
		}
		
		public short WCellPaddingOuterLeft
		{
			get
			{
				return field_60_wCellPaddingOuterLeft;
			}
			
			set
			{
				field_60_wCellPaddingOuterLeft = value;
			}
			
		}
		
		public short WCellPaddingOuterBottom
		{
			get
			{
				return field_61_wCellPaddingOuterBottom;
			}
			
			set
			{
				field_61_wCellPaddingOuterBottom = value;
			}
			
		}
		
		public short WCellPaddingOuterRight
		{
			get
			{
				return field_62_wCellPaddingOuterRight;
			}
			
			set
			{
				field_62_wCellPaddingOuterRight = value;
			}
			
		}
		
		/// <summary>
		/// The last stored field. It is a plain bool with default false until set.
		/// </summary>
		public bool FKeepFollow
		{
			get
			{
				return field_63_fKeepFollow;
			}
			
			set
			{
				field_63_fKeepFollow = value;
			}
			
		}

        /// <summary>
        /// Returns the stored array reference, or null if setRgshd was never called. It uses a
        /// method pair instead of the property style above.
        /// </summary>
        public ShadingDescriptor[] getRgshd()
        {
            return field_11_rgshd;
        }


        /// <summary>
        /// The parameter shares the field's name, so this. is needed to assign the field rather
        /// than the parameter itself.
        /// </summary>
        public void setRgshd(ShadingDescriptor[] field_11_rgshd)
        {
            this.field_11_rgshd = field_11_rgshd;
        }

        /// <summary>
        /// The only border getter that is not virtual. A subclass can override how the bottom
        /// border is set but not how it is read back.
        /// </summary>
        public BorderCode getBrcBottom()
        {
            return field_12_brcBottom;
        }


        /// <summary>
        /// Stores the reference as passed; passing null clears the bottom border.
        /// </summary>
        public virtual void setBrcBottom(BorderCode field_12_brcBottom)
        {
            this.field_12_brcBottom = field_12_brcBottom;
        }


        /// <summary>
        /// Virtual from here on, so a derived type may return a computed or default border instead
        /// of the raw field.
        /// </summary>
        public virtual BorderCode getBrcTop()
        {
            return field_13_brcTop;
        }


        public virtual void setBrcTop(BorderCode field_13_brcTop)
        {
            this.field_13_brcTop = field_13_brcTop;
        }


        public virtual BorderCode getBrcLeft()
        {
            return field_14_brcLeft;
        }


        public virtual void setBrcLeft(BorderCode field_14_brcLeft)
        {
            this.field_14_brcLeft = field_14_brcLeft;
        }


        public virtual BorderCode getBrcRight()
        {
            return field_15_brcRight;
        }


        public virtual void setBrcRight(BorderCode field_15_brcRight)
        {
            this.field_15_brcRight = field_15_brcRight;
        }


        /// <summary>
        /// The vertical and horizontal border pair follow the same get/set pattern as the four edge
        /// borders, each with its own protected field.
        /// </summary>
        public virtual BorderCode getBrcVertical()
        {
            return field_16_brcVertical;
        }


        public virtual void setBrcVertical(BorderCode field_16_brcVertical)
        {
            this.field_16_brcVertical = field_16_brcVertical;
        }


        public virtual BorderCode getBrcHorizontal()
        {
            return field_17_brcHorizontal;
        }


        /// <summary>
        /// As with the other border setters, a null argument leaves the field null, and the
        /// matching getter then returns null.
        /// </summary>
        public virtual void setBrcHorizontal(BorderCode field_17_brcHorizontal)
        {
            this.field_17_brcHorizontal = field_17_brcHorizontal;
        }

	}
}
