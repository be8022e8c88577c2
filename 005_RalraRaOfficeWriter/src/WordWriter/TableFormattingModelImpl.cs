/*
 * Holds the table-level formatting of a Word table: borders, shading, per-column cell descriptors,
 * padding, spacing and Fts values, all stored in fields of the TAPAbstractType base. Both
 * constructors set every Fts field to TWIPS and create non-null borders, shading and arrays, which
 * Clone and ToString depend on. The friendlier properties and the location-based methods read and
 * write those same base fields, so one value can be reached under two names. Clone gives a deep
 * copy of the arrays and borders, SafeProps wraps it, and applyTableFormating copies values from
 * one model to another. The border setters set SuppressPadding on each border before storing it.
 */
using System;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
	[Serializable()]
	internal sealed class TableFormattingModelImpl : TAPAbstractType, TableFormattingModel, ICloneable, IToDebugString
	{
		/// <summary>
		/// Both constructors write this one value into all twenty Fts fields, so changing it
		/// changes every starting Fts value at once.
		/// </summary>
		private const sbyte TWIPS = 3;

		/// <summary>
		/// Stays -1 until a caller sets Istd. MemberwiseClone in Clone carries it over, but
		/// applyTableFormating does not copy it.
		/// </summary>
		private Int16 _istd = -1;

        /// <summary>
        /// Uses zero-length arrays rather than null, so Clone can read each Length and loop without
        /// null checks and ToString can walk RgdxaCenter. ItcMac keeps the base default.
        /// </summary>
        public TableFormattingModelImpl()
        {
            FtsCellPaddingDefaultBottom = TWIPS;
            FtsCellPaddingDefaultLeft = TWIPS;
            FtsCellPaddingDefaultTop = TWIPS;
            FtsCellPaddingDefaultRight = TWIPS;

            FtsCellSpacingDefaultBottom = TWIPS;
            FtsCellSpacingDefaultLeft = TWIPS;
            FtsCellSpacingDefaultTop = TWIPS;
            FtsCellSpacingDefaultRight = TWIPS;

            FtsCellPaddingOuterBottom = TWIPS;
            FtsCellPaddingOuterLeft = TWIPS;
            FtsCellPaddingOuterTop = TWIPS;
            FtsCellPaddingOuterRight = TWIPS;

            FtsCellSpacingOuterBottom = TWIPS;
            FtsCellSpacingOuterLeft = TWIPS;
            FtsCellSpacingOuterTop = TWIPS;
            FtsCellSpacingOuterRight = TWIPS;

            FtsWidth = TWIPS;

            FtsWidthAfter = TWIPS;
            FtsWidthBefore = TWIPS;
            FtsWidthIndent = TWIPS;

            this.Shd = new ShadingDescriptor2K3();
            setRgshd(new ShadingDescriptor2K3[0]);
            this.RgdxaCenter = new short[0];
            this.Rgtc = new TableCellDescriptor[0];

            // These go through the overriding setters below, so every default border has
            // SuppressPadding set before it is stored.
            setBrcBottom(new BorderCode2K3());
            setBrcTop(new BorderCode2K3());
            setBrcLeft(new BorderCode2K3());
            setBrcRight(new BorderCode2K3());
            setBrcVertical(new BorderCode2K3());
            setBrcHorizontal(new BorderCode2K3());
        }

		/// <summary>
		/// Sizes each per-column array from columns and puts a new object in every slot. For
		/// example, 3 gives three shading descriptors, three cell descriptors and four RgdxaCenter
		/// entries. A negative count throws when the first array is created.
		/// </summary>
		public TableFormattingModelImpl(int columns)
		{
			FtsCellPaddingDefaultBottom = TWIPS;
			FtsCellPaddingDefaultLeft = TWIPS;
			FtsCellPaddingDefaultTop = TWIPS;
			FtsCellPaddingDefaultRight = TWIPS;

			FtsCellSpacingDefaultBottom = TWIPS;
			FtsCellSpacingDefaultLeft = TWIPS;
			FtsCellSpacingDefaultTop = TWIPS;
			FtsCellSpacingDefaultRight = TWIPS;

			FtsCellPaddingOuterBottom = TWIPS;
			FtsCellPaddingOuterLeft = TWIPS;
			FtsCellPaddingOuterTop = TWIPS;
			FtsCellPaddingOuterRight = TWIPS;

			FtsCellSpacingOuterBottom = TWIPS;
			FtsCellSpacingOuterLeft = TWIPS;
			FtsCellSpacingOuterTop = TWIPS;
			FtsCellSpacingOuterRight = TWIPS;

			FtsWidth = TWIPS;

			FtsWidthAfter = TWIPS;
			FtsWidthBefore = TWIPS;
			FtsWidthIndent = TWIPS;

			// The cast keeps only the low 16 bits in an unchecked context, so ItcMac matches the
			// array lengths only while columns is at most 32767. For example, 40000 becomes
			// -25536.
			ItcMac = (short) columns;
			setRgshd(new ShadingDescriptor2K3[columns]);
			for (int i = 0; i < columns; i++)
			{
				getRgshd()[i] = new ShadingDescriptor2K3();
			}
			setBrcBottom(new BorderCode2K3());
			setBrcTop(new BorderCode2K3());
			setBrcLeft(new BorderCode2K3());
			setBrcRight(new BorderCode2K3());
			setBrcVertical(new BorderCode2K3());
			setBrcHorizontal(new BorderCode2K3());
			// Holds one more entry than there are columns, and every entry starts at zero.
			RgdxaCenter = new short[columns + 1];
			Rgtc = new TableCellDescriptor[columns];
			this.Shd = new ShadingDescriptor2K3();
			// Each column gets its own descriptor, so no two columns share one and Clone finds no
			// null slot to clone.
			for (int colIndex = 0; colIndex < columns; colIndex++)
			{
				Rgtc[colIndex] = new TableCellDescriptor();
			}
		}

		public Int16 Istd
		{
			get
			{
				return _istd;
			}
			set
			{
				_istd = value;
			}
		}

		/// <summary>
		/// Copies the formatting of sourceStyle onto targetStyle. Several friendly properties write
		/// the same base fields as later lines, so the later assignment wins. For example,
		/// DefaultSpacing first writes the source's top spacing into all four WCellSpacingDefault
		/// fields, and then the separate lines for bottom, left, right and top write the source's
		/// own four values. ItcMac, Istd, RgdxaCenter, Rgtc and the WWidth, WWidthAfter and
		/// WWidthBefore fields are not copied, so the target keeps its own column layout.
		/// </summary>
		public static void applyTableFormating(TableFormattingModelImpl sourceStyle, TableFormattingModelImpl targetStyle)
		{
			targetStyle.AutoWidth = sourceStyle.AutoWidth;
			targetStyle.CantSplit = sourceStyle.CantSplit;
			targetStyle.DefaultBottomPadding = sourceStyle.DefaultBottomPadding;
			targetStyle.DefaultLeftPadding = sourceStyle.DefaultLeftPadding;
			targetStyle.DefaultRightPadding = sourceStyle.DefaultRightPadding;
			targetStyle.DefaultSpacing = sourceStyle.DefaultSpacing;
			targetStyle.DefaultRightPadding = sourceStyle.DefaultRightPadding;
			targetStyle.Justification = sourceStyle.Justification;
			targetStyle.LeftIndent = sourceStyle.LeftIndent;
			// Border objects are handed over by reference. They pass through the target's
			// overriding setters, which set SuppressPadding on the source's own instances, and
			// afterwards both models hold the same border objects. Use SafeProps on the source
			// first if the two models must be independent.
			targetStyle.setBrcBottom(sourceStyle.getBrcBottom());
			targetStyle.setBrcHorizontal(sourceStyle.getBrcHorizontal());
			targetStyle.setBrcLeft(sourceStyle.getBrcLeft());
			targetStyle.setBrcRight(sourceStyle.getBrcRight());
			targetStyle.setBrcTop(sourceStyle.getBrcTop());
			targetStyle.setBrcVertical(sourceStyle.getBrcVertical());
			// The whole shading array is shared by reference, and its length may differ from the
			// target's Rgtc count.
			targetStyle.setRgshd(sourceStyle.getRgshd());
			targetStyle.DxaAbs = sourceStyle.DxaAbs;
			targetStyle.DxaGapHalf = sourceStyle.DxaGapHalf;
			targetStyle.DyaAbs = sourceStyle.DyaAbs;
			targetStyle.DyaRowHeight = sourceStyle.DyaRowHeight;
			targetStyle.FAutoFit = sourceStyle.FAutoFit;
			targetStyle.FCantSplit = sourceStyle.FCantSplit;
			targetStyle.FKeepFollow = sourceStyle.FKeepFollow;
			targetStyle.FTableHeader = sourceStyle.FTableHeader;
			targetStyle.FtsCellPaddingDefaultBottom = sourceStyle.FtsCellPaddingDefaultBottom;
			targetStyle.FtsCellPaddingDefaultLeft = sourceStyle.FtsCellPaddingDefaultLeft;
			targetStyle.FtsCellPaddingDefaultTop = sourceStyle.FtsCellPaddingDefaultTop;
			targetStyle.FtsCellPaddingDefaultRight = sourceStyle.FtsCellPaddingDefaultRight;
			targetStyle.FtsCellSpacingDefaultBottom = sourceStyle.FtsCellSpacingDefaultBottom;
			targetStyle.FtsCellSpacingDefaultLeft = sourceStyle.FtsCellSpacingDefaultLeft;
			targetStyle.FtsCellSpacingDefaultTop = sourceStyle.FtsCellSpacingDefaultTop;
			targetStyle.FtsCellSpacingDefaultRight = sourceStyle.FtsCellSpacingDefaultRight;
			targetStyle.FtsCellPaddingOuterBottom = sourceStyle.FtsCellPaddingOuterBottom;
			targetStyle.FtsCellPaddingOuterLeft = sourceStyle.FtsCellPaddingOuterLeft;
			targetStyle.FtsCellPaddingOuterTop = sourceStyle.FtsCellPaddingOuterTop;
			targetStyle.FtsCellPaddingOuterRight = sourceStyle.FtsCellPaddingOuterRight;
			targetStyle.FtsCellSpacingOuterBottom = sourceStyle.FtsCellSpacingOuterBottom;
			targetStyle.FtsCellSpacingOuterLeft = sourceStyle.FtsCellSpacingOuterLeft;
			targetStyle.FtsCellSpacingOuterTop = sourceStyle.FtsCellSpacingOuterTop;
			targetStyle.FtsCellSpacingOuterRight = sourceStyle.FtsCellSpacingOuterRight;
			targetStyle.FtsWidth = sourceStyle.FtsWidth;
			targetStyle.FtsWidthAfter = sourceStyle.FtsWidthAfter;
			targetStyle.FtsWidthBefore = sourceStyle.FtsWidthBefore;
			targetStyle.FtsWidthIndent = sourceStyle.FtsWidthIndent;
			// Jc and Justification write the same field, as AutoWidth and FAutoFit do, so either
			// way the source's Jc is the value that ends up stored.
			targetStyle.Jc = sourceStyle.Jc;
			targetStyle.Justification = sourceStyle.Justification;
			targetStyle.KeepRowWithNext = sourceStyle.KeepRowWithNext;
			targetStyle.LeftIndent = sourceStyle.LeftIndent;
			targetStyle.PcHorz = sourceStyle.PcHorz;
			targetStyle.PcVert = sourceStyle.PcVert;
			targetStyle.RepeatAsHeader = sourceStyle.RepeatAsHeader;
			targetStyle.Shd = sourceStyle.Shd;
			targetStyle.Tlp = sourceStyle.Tlp;
			targetStyle.WCellSpacingOuterRight = sourceStyle.WCellSpacingOuterRight;
			targetStyle.WCellPaddingDefaultBottom = sourceStyle.WCellPaddingDefaultBottom;
			targetStyle.WCellPaddingDefaultLeft = sourceStyle.WCellPaddingDefaultLeft;
			targetStyle.WCellPaddingDefaultRight = sourceStyle.WCellPaddingDefaultRight;
			targetStyle.WCellPaddingDefaultTop = sourceStyle.WCellPaddingDefaultTop;
			targetStyle.WCellPaddingOuterBottom = sourceStyle.WCellPaddingOuterBottom;
			targetStyle.WCellPaddingOuterLeft = sourceStyle.WCellPaddingOuterLeft;
			targetStyle.WCellPaddingOuterRight = sourceStyle.WCellPaddingOuterRight;
			targetStyle.WCellPaddingOuterTop = sourceStyle.WCellPaddingOuterTop;
			targetStyle.WCellSpacingDefaultBottom = sourceStyle.WCellSpacingDefaultBottom;
			targetStyle.WCellSpacingDefaultLeft = sourceStyle.WCellSpacingDefaultLeft;
			targetStyle.WCellSpacingDefaultRight = sourceStyle.WCellSpacingDefaultRight;
			targetStyle.WCellSpacingDefaultTop = sourceStyle.WCellSpacingDefaultTop;
			targetStyle.WCellSpacingOuterBottom = sourceStyle.WCellSpacingOuterBottom;
			targetStyle.WCellSpacingOuterLeft = sourceStyle.WCellSpacingOuterLeft;
			targetStyle.WCellSpacingOuterRight = sourceStyle.WCellSpacingOuterRight;
			targetStyle.WCellSpacingOuterTop = sourceStyle.WCellSpacingOuterTop;
			targetStyle.WWidthIndent = sourceStyle.WWidthIndent;
		}

		/// <summary>
		/// MemberwiseClone copies value fields and references. The code then replaces the shading
		/// array and its elements, the six borders, RgdxaCenter and Rgtc with new copies. Reference
		/// fields not replaced here, such as Shd, stay shared with the original. A null array, slot
		/// or border causes a NullReferenceException, which SafeProps turns into null.
		/// </summary>
		public Object Clone()
		{
			TableFormattingModelImpl props = (TableFormattingModelImpl) this.MemberwiseClone();

			//deep copy the shading descriptor
			props.field_11_rgshd = new ShadingDescriptor2K3[this.field_11_rgshd.Length];
			for (int i = 0; i < field_11_rgshd.Length; i++)
			{
				props.field_11_rgshd[i] = (ShadingDescriptor2K3) this.field_11_rgshd[i].Clone();
			}

			//deep copy other stuff
			props.field_12_brcBottom = (BorderCode2K3) field_12_brcBottom.Clone();
			props.field_13_brcTop = (BorderCode2K3) field_13_brcTop.Clone();
			props.field_14_brcLeft = (BorderCode2K3) field_14_brcLeft.Clone();
			props.field_15_brcRight = (BorderCode2K3) field_15_brcRight.Clone();
			props.field_16_brcVertical = (BorderCode2K3) field_16_brcVertical.Clone();
			props.field_17_brcHorizontal = (BorderCode2K3) field_17_brcHorizontal.Clone();
			// The new array has the same length and CopyTo copies the short values, so later edits
			// to either array do not touch the other.
			props.field_9_rgdxaCenter = new short[field_9_rgdxaCenter.Length];
			this.field_9_rgdxaCenter.CopyTo(props.field_9_rgdxaCenter, 0);
			props.field_10_rgtc = new TableCellDescriptor[this.field_10_rgtc.Length];
			for (int i = 0; i < field_10_rgtc.Length; i++)
			{
				props.field_10_rgtc[i] = (TableCellDescriptor) this.field_10_rgtc[i].Clone();
			}
			return props;
		}

		/// <summary>
		/// Returns only a fixed prefix, the full type name and a newline, with no field values.
		/// ToString lists the fields.
		/// </summary>
		public string ToDebugString()
		{
			StringBuilder sb = new StringBuilder("TODO: " + this.GetType().FullName + ":\n");

			return sb.ToString();
		}

		/// <summary>
		/// Each read makes a new wrapper around this same instance, so changes made through any
		/// wrapper land in this model.
		/// </summary>
		public TableFormatting FormattingInterface
		{
			get { return new TableFormatting(this); }
		}

		public bool AutoWidth
		{
			get
			{
				return FAutoFit;
			}
			set
			{
				this.FAutoFit = value;
			}
		}

		public bool CantSplit
		{
			get
			{
				return FCantSplit;
			}
			set
			{
				this.FCantSplit = value;
			}
		}


		public BorderCode DefaultBottomBorder
		{
			get
			{
				return this.getBrcBottom();
			}
		}

		/// <summary>
		/// Reads and writes WCellPaddingDefaultBottom. The short cast on set keeps the low 16 bits
		/// in an unchecked context, so 40000 is stored and read back as -25536. The other padding
		/// properties and LeftIndent behave the same way.
		/// </summary>
		public int DefaultBottomPadding
		{
			get
			{
				return WCellPaddingDefaultBottom;
			}
			set
			{
				WCellPaddingDefaultBottom = (short) value;
			}
		}

		public ShadingDescriptor DefaultShading
		{
			get
			{
				return this.Shd;
			}
		}

		/// <summary>
		/// The getter reports only the top spacing, while the setter writes all four sides. For
		/// example, setting 60 and then setting WCellSpacingDefaultLeft to 10 still reads back 60.
		/// </summary>
		public int DefaultSpacing
		{
			get
			{
				return this.WCellSpacingDefaultTop;
			}
			set
			{
				this.WCellSpacingDefaultBottom = (short) value;
				this.WCellSpacingDefaultTop = (short) value;
				this.WCellSpacingDefaultLeft = (short) value;
				this.WCellSpacingDefaultRight = (short) value;
			}
		}


		public BorderCode DefaultHorzBorder
		{
			get
			{
				return this.getBrcHorizontal();
			}
		}

		public BorderCode DefaultLeftBorder
		{
			get
			{
				return this.getBrcLeft();
			}
		}

		public int DefaultLeftPadding
		{
			get
			{
				return WCellPaddingDefaultLeft;
			}
			set
			{
				WCellPaddingDefaultLeft = (short) value;
			}
		}

		public BorderCode DefaultRightBorder
		{
			get
			{
				return this.getBrcRight();
			}
		}

		public int DefaultRightPadding
		{
			get
			{
				return WCellPaddingDefaultRight;
			}
			set
			{
				WCellPaddingDefaultRight = (short) value;
			}
		}

		public BorderCode DefaultTopBorder
		{
			get
			{
				return this.getBrcTop();
			}
		}

		public int DefaultTopPadding
		{
			get
			{
				return WCellPaddingDefaultTop;
			}
			set
			{
				WCellPaddingDefaultTop = (short) value;
			}
		}

		public BorderCode DefaultVertBorder
		{
			get
			{
				return this.getBrcVertical();
			}
		}

		/// <summary>
		/// Reads and writes FKeepFollow directly. RepeatAsHeader does the same with FTableHeader
		/// and CantSplit with FCantSplit.
		/// </summary>
		public bool KeepRowWithNext
		{
			get
			{
				return FKeepFollow;
			}
			set
			{
				this.FKeepFollow = value;
			}
		}
		/// <summary>
		/// The getter maps the stored Jc through findByValue, and the setter stores the value's
		/// Value, so a round trip leaves Jc unchanged.
		/// </summary>
		public ParagraphFormatting.Justification Justification
		{
			get
			{
				return ParagraphFormatting.Justification.findByValue(this.Jc);
			}
			set
			{
				this.Jc = value.Value;
			}
		}

		/// <summary>
		/// LeftIndent is WWidthIndent under another name, so applyTableFormating copies this value
		/// twice.
		/// </summary>
		public int LeftIndent
		{
			get
			{
				return this.WWidthIndent;
			}
			set
			{
				this.WWidthIndent = (short) value;
			}
		}


		public bool RepeatAsHeader
		{
			get
			{
				return this.FTableHeader;
			}
			set
			{
				this.FTableHeader = value;
			}
		}

		/// <summary>
		/// Returns a deep clone, or null if Clone throws for any reason, so callers must check for
		/// null. For example, a null slot left in the shading array by setRgshd(index, ...) makes
		/// Clone throw.
		/// </summary>
		public TableFormattingModelImpl SafeProps
		{
			get
			{
				try
				{
					return (TableFormattingModelImpl) this.Clone();
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Maps each of the six locations to its border getter and returns null for any other
		/// location. The returned object is the one stored in the model, not a copy, so changing it
		/// changes this model's border.
		/// </summary>
		public BorderCode getDefaultBorder(Border.Location location)
		{
			if (location == Border.Location.Top)
			{
				return this.DefaultTopBorder;
			}
			else if (location == Border.Location.Right)
			{
				return this.DefaultRightBorder;
			}
			else if (location == Border.Location.Bottom)
			{
				return this.DefaultBottomBorder;
			}
			else if (location == Border.Location.Left)
			{
				return this.DefaultLeftBorder;
			}
			else if (location == Border.Location.Horizontal)
			{
				return this.DefaultHorzBorder;
			}
			else if (location == Border.Location.Vertical)
			{
				return this.DefaultVertBorder;
			}
			return null;
		}

		/// <summary>
		/// Returns 0 for any location other than the four sides, which looks the same as a real
		/// padding of zero.
		/// </summary>
		public int getDefaultPadding(TableCell.Location location)
		{
			if (location == TableCell.Location.Top)
			{
				return this.DefaultTopPadding;
			}
			else if (location == TableCell.Location.Right)
			{
				return this.DefaultRightPadding;
			}
			else if (location == TableCell.Location.Bottom)
			{
				return this.DefaultBottomPadding;
			}
			else if (location == TableCell.Location.Left)
			{
				return this.DefaultLeftPadding;
			}
			return 0;
		}

		/// <summary>
		/// Sets the table's default padding value for the specified table cell location.
		/// </summary>
		/// <param name="location">The target table cell location to set default padding.</param>
		/// <param name="value_Renamed">The default padding value to set in twips.</param>
		public void setDefaultPadding(TableCell.Location location, int value_Renamed)
		{
			// A location other than the four sides matches no branch and leaves the model
			// unchanged. Each branch goes through the short-casting padding properties.
			if (location == TableCell.Location.Top)
			{
				DefaultTopPadding = value_Renamed;
			}
			else if (location == TableCell.Location.Right)
			{
				DefaultRightPadding = value_Renamed;
			}
			else if (location == TableCell.Location.Bottom)
			{
				DefaultBottomPadding = value_Renamed;
			}
			else if (location == TableCell.Location.Left)
			{
				DefaultLeftPadding = value_Renamed;
			}
		}

		/// <summary>
		/// Rebuilds the per-column arrays just as the sized constructor does and drops all earlier
		/// shading, RgdxaCenter and cell descriptor data. Borders, Shd, padding, spacing and Fts
		/// values are left as they are.
		/// </summary>
		public void resetColumns(int columns)
		{
			this.ItcMac = (short) columns;
			setRgshd(new ShadingDescriptor2K3[columns]);
			for (int i = 0; i < columns; i++)
			{
				getRgshd()[i] = new ShadingDescriptor2K3();
			}
			RgdxaCenter = new short[columns + 1];
			Rgtc = new TableCellDescriptor[columns];
			for (int colIndex = 0; colIndex < columns; colIndex++)
			{
				Rgtc[colIndex] = new TableCellDescriptor();
			}
		}

		/// <summary>
		/// Writes newRgshd into the shading array starting at index, and grows the array first if
		/// it would overflow. A null newRgshd throws when its Length is read.
		/// </summary>
		public void setRgshd(int index, ShadingDescriptor[] newRgshd)
		{
			// With 3 entries, index 2 and 2 new descriptors, the array grows to 4. Entries 0 to 2
			// are copied over, and then slots 2 and 3 are overwritten. With 2 entries, index 4 and
			// 1 descriptor, the array grows to 5 and slots 2 and 3 stay null.
			if (field_11_rgshd.Length < index + newRgshd.Length)
			{
                ShadingDescriptor[] resizedRgshd = new ShadingDescriptor[index + newRgshd.Length];
				Array.Copy(field_11_rgshd, 0, resizedRgshd, 0, field_11_rgshd.Length);
                field_11_rgshd = resizedRgshd;
			}
			// Existing entries from index onward are overwritten, not shifted.
			Array.Copy(newRgshd, 0, field_11_rgshd, index, newRgshd.Length);
		}

		/// <summary>
		/// Returns the single DyaRowHeight whatever row is passed. setRowHeight writes that same
		/// field, so the last call sets the height reported for every row.
		/// </summary>
		public int getRowHeight(int row)
		{
			return this.DyaRowHeight;
		}

		public void setRowHeight(int row, int height)
		{
			this.DyaRowHeight = height;
		}

		/// <summary>
		/// Sets the flag on the caller's own object before storing it, so the caller's instance is
		/// changed too. A null border throws before the base setter runs. The other five border
		/// setters follow the same pattern.
		/// </summary>
		public override void setBrcBottom(BorderCode field_12_brcBottom)
		{
			field_12_brcBottom.SuppressPadding = true;
			base.setBrcBottom(field_12_brcBottom);
		}

		public override void setBrcHorizontal(BorderCode field_17_brcHorizontal)
		{
			field_17_brcHorizontal.SuppressPadding = true;
			base.setBrcHorizontal(field_17_brcHorizontal);
		}

		public override void setBrcLeft(BorderCode field_14_brcLeft)
		{
			field_14_brcLeft.SuppressPadding = true;
			base.setBrcLeft(field_14_brcLeft);
		}

		public override void setBrcRight(BorderCode field_15_brcRight)
		{
			field_15_brcRight.SuppressPadding = true;
			base.setBrcRight(field_15_brcRight);
		}

		public override void setBrcTop(BorderCode field_13_brcTop)
		{
			field_13_brcTop.SuppressPadding = true;
			base.setBrcTop(field_13_brcTop);
		}

		public override void setBrcVertical(BorderCode field_16_brcVertical)
		{
			field_16_brcVertical.SuppressPadding = true;
			base.setBrcVertical(field_16_brcVertical);
		}

		/// <summary>
		/// Every entry starts with a newline, so the text begins with one. Friendly properties are
		/// listed beside the base fields they wrap, so some values appear twice, such as AutoWidth
		/// and FAutoFit. RowHeight comes from getRowHeight(0).
		/// </summary>
		public override string ToString()
		{
            StringBuilder buf = new StringBuilder();
			const string NEW_LINE = "\n";
			buf.Append(NEW_LINE + "DefaultBottomPadding: " + this.DefaultBottomPadding);
			buf.Append(NEW_LINE + "DefaultLeftPadding: " + this.DefaultLeftPadding);
			buf.Append(NEW_LINE + "DefaultRightPadding: " + this.DefaultRightPadding);
			buf.Append(NEW_LINE + "DefaultTopPadding: " + this.DefaultTopPadding);
			buf.Append(NEW_LINE + "DefaultSpacing: " + this.DefaultSpacing);
			buf.Append(NEW_LINE + "DxaAbs: " + this.DxaAbs);
			buf.Append(NEW_LINE + "DxaGapHalf: " + this.DxaGapHalf);
			buf.Append(NEW_LINE + "DyaAbs: " + this.DyaAbs);
			buf.Append(NEW_LINE + "DyaRowHeight: " + this.DyaRowHeight);
			buf.Append(NEW_LINE + "Istd: " + this.Istd);
			buf.Append(NEW_LINE + "ItcMac: " + this.ItcMac);
			buf.Append(NEW_LINE + "Jc: " + this.Jc);
			buf.Append(NEW_LINE + "LeftIndent: " + this.LeftIndent);
			buf.Append(NEW_LINE + "RowHeight: " + getRowHeight(0));
			buf.Append(NEW_LINE + "Size: " + this.Size);
			buf.Append(NEW_LINE + "Tlp: " + this.Tlp);
			buf.Append(NEW_LINE + "WCellPaddingDefaultBottom: " + this.WCellPaddingDefaultBottom);
			buf.Append(NEW_LINE + "WCellPaddingDefaultLeft: " + this.WCellPaddingDefaultLeft);
			buf.Append(NEW_LINE + "WCellPaddingDefaultRight: " + this.WCellPaddingDefaultRight);
			buf.Append(NEW_LINE + "WCellPaddingDefaultTop: " + this.WCellPaddingDefaultTop);
			buf.Append(NEW_LINE + "WCellPaddingOuterBottom: " + this.WCellPaddingOuterBottom);
			buf.Append(NEW_LINE + "WCellPaddingOuterLeft: " + this.WCellPaddingOuterLeft);
			buf.Append(NEW_LINE + "WCellPaddingOuterRight: " + this.WCellPaddingOuterRight);
			buf.Append(NEW_LINE + "WCellPaddingOuterTop: " + this.WCellPaddingOuterTop);
			buf.Append(NEW_LINE + "WCellSpacingDefaultBottom: " + this.WCellSpacingDefaultBottom);
			buf.Append(NEW_LINE + "WCellSpacingDefaultLeft: " + this.WCellSpacingDefaultLeft);
			buf.Append(NEW_LINE + "WCellSpacingDefaultRight: " + this.WCellSpacingDefaultRight);
			buf.Append(NEW_LINE + "WCellSpacingDefaultTop: " + this.WCellSpacingDefaultTop);
			buf.Append(NEW_LINE + "WWidth: " + this.WWidth);
			buf.Append(NEW_LINE + "WWidthAfter: " + this.WWidthAfter);
			buf.Append(NEW_LINE + "WWidthBefore: " + this.WWidthBefore);
			buf.Append(NEW_LINE + "WWidthIndent: " + this.WWidthIndent);
			buf.Append(NEW_LINE + "FtsCellPaddingDefaultBottom: " + this.FtsCellPaddingDefaultBottom);
			buf.Append(NEW_LINE + "FtsCellPaddingDefaultLeft: " + this.FtsCellPaddingDefaultLeft);
			buf.Append(NEW_LINE + "FtsCellPaddingDefaultRight: " + this.FtsCellPaddingDefaultRight);
			buf.Append(NEW_LINE + "FtsCellPaddingDefaultTop: " + this.FtsCellPaddingDefaultTop);
			buf.Append(NEW_LINE + "FtsCellPaddingOuterBottom: " + this.FtsCellPaddingOuterBottom);
			buf.Append(NEW_LINE + "FtsCellPaddingOuterLeft: " + this.FtsCellPaddingOuterLeft);
			buf.Append(NEW_LINE + "FtsCellPaddingOuterRight: " + this.FtsCellPaddingOuterRight);
			buf.Append(NEW_LINE + "FtsCellPaddingOuterTop: " + this.FtsCellPaddingOuterTop);
			buf.Append(NEW_LINE + "FtsCellSpacingDefaultBottom: " + this.FtsCellSpacingDefaultBottom);
			buf.Append(NEW_LINE + "FtsCellSpacingDefaultLeft: " + this.FtsCellSpacingDefaultLeft);
			buf.Append(NEW_LINE + "FtsCellSpacingDefaultRight: " + this.FtsCellSpacingDefaultRight);
			buf.Append(NEW_LINE + "FtsCellSpacingDefaultLeft: " + this.FtsCellSpacingDefaultLeft);
			buf.Append(NEW_LINE + "FtsCellSpacingDefaultTop: " + this.FtsCellSpacingDefaultTop);
			buf.Append(NEW_LINE + "FtsCellSpacingOuterBottom: " + this.FtsCellSpacingOuterBottom);
			buf.Append(NEW_LINE + "FtsCellSpacingOuterLeft: " + this.FtsCellSpacingOuterLeft);
			buf.Append(NEW_LINE + "FtsCellSpacingOuterRight: " + this.FtsCellSpacingOuterRight);
			buf.Append(NEW_LINE + "FtsCellSpacingOuterTop: " + this.FtsCellSpacingOuterTop);
			buf.Append(NEW_LINE + "FtsWidth: " + this.FtsWidth);
			buf.Append(NEW_LINE + "FtsWidthAfter: " + this.FtsWidthAfter);
			buf.Append(NEW_LINE + "FtsWidthBefore: " + this.FtsWidthBefore);
			buf.Append(NEW_LINE + "FtsWidthIndent: " + this.FtsWidthIndent);
			buf.Append(NEW_LINE + "PcHorz: " + this.PcHorz);
			buf.Append(NEW_LINE + "PcVert: " + this.PcVert);
			buf.Append(NEW_LINE + "AutoWidth: " + this.AutoWidth);
			buf.Append(NEW_LINE + "FAutoFit: " + this.FAutoFit);
			buf.Append(NEW_LINE + "FCantSplit: " + this.FCantSplit);
			buf.Append(NEW_LINE + "FKeepFollow: " + this.FKeepFollow);
			buf.Append(NEW_LINE + "FTableHeader: " + this.FTableHeader);
			buf.Append(NEW_LINE + "Justification: " + this.Justification);
			buf.Append(NEW_LINE + "CantSplit: " + this.CantSplit);
			buf.Append(NEW_LINE + "KeepRowWithNext: " + this.KeepRowWithNext);
			buf.Append(NEW_LINE + "RepeatAsHeader: " + this.RepeatAsHeader);
            // Each entry is written in decimal after the "0x" prefix, so 720 appears as " 0x720".
            // An empty array leaves nothing after the label.
            short[] rgdxaCenter = this.RgdxaCenter;
            string rgdxaCenterContent = "";
            for (int x = 0;x<rgdxaCenter.Length;x++)
            {
                rgdxaCenterContent += string.Format(" 0x{0}", rgdxaCenter[x]);
            }
            buf.Append(NEW_LINE + "rgdxacenter: " + rgdxaCenterContent);
			return buf.ToString();
		}
	}
}
