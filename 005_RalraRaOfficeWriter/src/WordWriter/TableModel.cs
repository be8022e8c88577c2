/*
 * Builds an editable model of one table from a run of paragraphs. It cuts the paragraphs into
 * TableRow objects wherever a paragraph's sprms mark a row end at this table's nesting level.
 * Table-wide formatting is read from row 0's properties, held in _props. Most setters write the
 * same value into every row's properties, so the rows stay consistent. Column and row edits change
 * the document text first, by inserting or deleting paragraphs, and then resize each row's cell
 * descriptor, shading and center arrays to match.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using RowWrapper = RalraRa.OfficeWriter.Shared.RowWrapper;
using DataSource = RalraRa.OfficeWriter.Shared.DataSource;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;
using ICollectionSupport = RalraRa.OfficeWriter.Shared.SupportClass.ICollectionSupport;
using NumberConverter = RalraRa.OfficeWriter.Shared.NumberConverter;
using SARuntimeException = RalraRa.OfficeWriter.Shared.SARuntimeException;
using SprmIterator = RalraRa.OfficeWriter.Shared.SprmIterator;
using SprmOperation = RalraRa.OfficeWriter.Shared.SprmOperation;
using FastMergeLinkedList = RalraRa.OfficeWriter.Shared.FastMergeLinkedList<int>;

using RalraRa.OfficeWriter.WordWriter.UnitsUtilities;

namespace RalraRa.OfficeWriter.WordWriter {
	/// <summary>
	/// Table-level formatting lives in the row properties of each TableRow; _props always points at
	/// row 0's properties object, so getters report row 0 while most setters loop over all rows.
	/// </summary>
	internal sealed class TableModel:ElementModel, TableFormattingModel, AbsolutePositioningModel, IToDebugString {
		public const int DEFAULT_LEFT_PADDING = 108;
		public const int DEFAULT_RIGHT_PADDING = 108;
		public const int LEFT_COLUMN_MARGIN_MAGICNUMBER = -110;
		public const int OVERHANG = 0;
		public const int RIGHT_COLUMN_MARGIN_MAGICNUMBER = 112;

		private const int SPRM_LEVEL = 23; //0x0017
		private const int SPRM_PAPLEVEL = 73; //0x0049
		private const int SPRM_ROWEND = 76; //0x004C

		/// <summary>
		/// Reference to row 0's RowProperties, not a copy; set in the constructor and replaced only
		/// by the Formatting setter.
		/// </summary>
		private TableFormattingModelImpl _props = null;
		/// <summary>
		/// Rows in document order; each TableRow covers a paragraph range relative to _parStart
		/// with an exclusive end.
		/// </summary>
		private List<TableRow> _rows = null;

		internal TableModel(int startIdx, int endIdx, ElementModel parent, int levelNum):base(startIdx, endIdx, 0, parent) {
			//make sure to keep the tableLevel of this element
			_tableLevel = levelNum;

			//create the rows
			_rows = new List<TableRow>();
			// Scans every paragraph of the element and closes a row at each row-end paragraph. For
			// example, with 6 paragraphs and row ends at relative indexes 2 and 5, the rows are
			// (0,3) and (3,6). Paragraphs after the last row end belong to no row.
			int numpapx = numParagraphs();
			int rowstart = _parStart;
			int insidePar = _parStart;
			TableRow lastRow = null;
			for (; (insidePar-_parStart)<numpapx; insidePar++) {
				PAPX papx = _paragraphs[insidePar];
				if (isTableRowEnd(papx, _tableLevel)) {
					lastRow = new TableRow((rowstart-_parStart), ((insidePar-_parStart)+1), this, _tableLevel);
					_rows.Add(lastRow);
					rowstart=insidePar+1;
				}
			}

			//right now we dont have any info about which PAPX is the master for the TableFormatting
			//so we are going to assume the row is what we want and get it's props.
			_props = getRawRow(0).RowProperties; //note: not copying right now because in the constructor
		}

		/// <summary>
		/// Each access wraps this model in a new Table object.
		/// </summary>
		public override Element Interface { get { return new Table(this); } }


		public TableFormattingModelImpl TableProperties { get { return _props; } }

		//checks the predefined table styles list
		public bool isBlackListedBuiltInTableStyle(string styleName) {
			// Returns true only for an exact, case-sensitive match against the names listed below;
			// the Style setter uses the result to decide whether to stamp the style index on each
			// row.
			switch (styleName) {
				//predefinedTableStylesList
				case "Light Shading":
				case "Light Shading - Accent 1":
				case "Light Shading - Accent 2":
				case "Light Shading - Accent 3":
				case "Light Shading - Accent 4":
				case "Light Shading - Accent 5":
				case "Light Shading - Accent 6":
				case "Medium Shading 1":
				case "Medium Shading 1 - Accent 1":
				case "Medium Shading 1 - Accent 2":
				case "Medium Shading 1 - Accent 3":
				case "Medium Shading 1 - Accent 4":
				case "Medium Shading 1 - Accent 5":
				case "Medium Shading 1 - Accent 6":
				case "Medium Shading 2":
				case "Medium Shading 2 - Accent 1":
				case "Medium Shading 2 - Accent 2":
				case "Medium Shading 2 - Accent 3":
				case "Medium Shading 2 - Accent 4":
				case "Medium Shading 2 - Accent 5":
				case "Medium Shading 2 - Accent 6":
				case "Medium List 2":
				case "Medium List 2 - Accent 1":
				case "Medium List 2 - Accent 2":
				case "Medium List 2 - Accent 3":
				case "Medium List 2 - Accent 4":
				case "Medium List 2 - Accent 5":
				case "Medium List 2 - Accent 6":
				case "Medium Grid 3":
				case "Medium Grid 3 - Accent 1":
				case "Medium Grid 3 - Accent 2":
				case "Medium Grid 3 - Accent 3":
				case "Medium Grid 3 - Accent 4":
				case "Medium Grid 3 - Accent 5":
				case "Medium Grid 3 - Accent 6":
				case "Dark List":
				case "Dark List - Accent 1":
				case "Dark List - Accent 2":
				case "Dark List - Accent 3":
				case "Dark List - Accent 4":
				case "Dark List - Accent 5":
				case "Dark List - Accent 6":
				case "Colorful List":
				case "Colorful List - Accent 1":
				case "Colorful List - Accent 2":
				case "Colorful List - Accent 3":
				case "Colorful List - Accent 4":
				case "Colorful List - Accent 5":
				case "Colorful List - Accent 6":
				return true;
			}

			// this name is no BLACKLISTED!
			return false ;
		}

		public NamedStyleModel Style {
			get {
				// A negative Istd means no table style is set, so the getter returns null.
				if (_props.Istd >= 0) {
					StyleDescription theStyle= _doc.StyleSheet.getStyleDescription(_props.Istd);
					return new NamedStyleModel(theStyle, _props.Istd);
				} else {
					return null;
				}
			}
			set {
				     // make note of if this is a predefined style 
				     bool setFormatting = isBlackListedBuiltInTableStyle(value.Name);
				short styleId = (short)value.TrueIndex;
				StyleDescription newStyle = _doc.StyleSheet.getStyleDescription((short)styleId);
				// Only a style description whose StyleType is 3 is accepted; anything else throws
				// before any property is changed.
				if (newStyle.StyleType != 3) {
					throw new SAException("Attempted to apply a non-table style to the table.");
				}

				// The style's formatting is merged into _props, which is row 0's properties; the
				// other rows get it through setTableRowEnd below.
				TableFormattingModelImpl.applyTableFormating(value.TableFormatting.SafeProps, _props);

				for (int i = 0; i < numRows(); i++) {
					TableRow curRow = getRow(i);
					curRow.setTableRowEnd(value.TableFormatting.SafeProps, false); // dont set tablerow end for style rows					

					// apply the specified table style to the table rows if not a blacklisted predefined style
					if( !setFormatting )
					{
						// Blacklisted built-in styles get their formatting copied but keep each
						// row's existing Istd.
						curRow.RowProperties.Istd  = styleId;
					}

				}
			}
		}

		//exact copies of cells
		public override ElementModel[] Children {
			get {
				// Cells are collected row by row, left to right, and each row's own cell count is
				// used, so ragged tables are walked fully; getCell goes through getRow, so border
				// and shading sync runs for every row.
				ArrayList cellList = new ArrayList();

				int numRows = NumRowsInternal;
				for (int r = 0; r < numRows; r++) {
					int numCols = getNumColumnsInternal(r);
					for (int c = 0; c < numCols; c++) {
						cellList.Add(getCell(r, c));
					}
				}

				// The cell list is converted into an ElementModel array to match the property's
				// return type.
				return (ElementModel[])ICollectionSupport.ToArray(cellList, new ElementModel[0]);
			}
		}


		/// <summary>
		/// Each access returns a new AbsolutePositioning wrapper bound to this model.
		/// </summary>
		public AbsolutePositioning AbsolutePositioning { get { return new AbsolutePositioning(this); } }

		public BorderCode DefaultBottomBorder { get { return _props.getBrcBottom(); } }
		/// <summary>
		/// The getter reports row 0's value; the setter writes the value, cast to short, into every
		/// row.
		/// </summary>
		public int DefaultBottomPadding {
			get { return _props.WCellPaddingDefaultBottom; }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.WCellPaddingDefaultBottom = (short)value;
				}
			}
		}

		public BorderCode DefaultHorzBorder { get { return _props.getBrcHorizontal(); } }

		public BorderCode DefaultLeftBorder { get { return _props.getBrcLeft(); } }
		public int DefaultLeftPadding {
			get { return _props.WCellPaddingDefaultLeft; }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.WCellPaddingDefaultLeft = (short)value;
				}
			}
		}

		public BorderCode DefaultRightBorder { get { return _props.getBrcRight(); } }
		public int DefaultRightPadding {
			get { return _props.WCellPaddingDefaultRight; }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.WCellPaddingDefaultRight = (short)value;
				}
			}
		}

		public BorderCode DefaultTopBorder { get { return _props.getBrcTop(); } }
		public int DefaultTopPadding {
			get { return _props.WCellPaddingDefaultTop; }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.WCellPaddingDefaultTop = (short)value;
				}
			}
		}

		public BorderCode DefaultVertBorder { get { return _props.getBrcVertical(); } }



		public int NumRows { get { return NumRowsInternal; } }
		public int NumRowsInternal { get { return _rows.Count; } }

		public int PreferredWidth {
			get {  return WidthInternal;  }
			set {  WidthInternal=value;  }
		}
		/// <summary>
		/// The units code FtsWidth is read from row 0 only and mapped through findByValue.
		/// </summary>
		public TableCell.WidthUnits PreferredWidthUnits { get { return TableCell.WidthUnits.findByValue(_props.FtsWidth); } }


		//internal version so that the rowwrapper can set the indent without
		//breaking data import
		public int LeftIndentInternal {
			// The indent is read from row 0 only; the setter pushes the same indent to every row.
			get {
				TableRow row = getRow(0);
				return row.getLeftIndentInternal();
			}
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					curRow.setLeftIndentInternal((int)value);
				}
			}
		}

		//use the Interface for this
		public bool RepeatAsHeaderInternal { set { _props.FTableHeader = value; } }

		public override Element.Type ElementType { get { return Element.Type.Table; } }

		//private version
		private int WidthInternal {
			get {
				// getPreferredTableWidth(false) runs before the read, and the returned value is
				// row 0's WWidth.
				getPreferredTableWidth(false);
				short width = _props.WWidth;
				return _props.WWidth;
			}
			set {
				// Every row receives the width; callers clamp or scale the value first (Width,
				// SetPreferredWidth).
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.WWidth = (short)value;
				}
			}
		} //this needs to be the sum of the columns


		//internal version so autowidth doesn't
		//get turned on for the datawizard stuff.
		public bool AutoWidthInternal {
			// This writes FAutoFit on row 0's properties only.
			set { _props.FAutoFit = value; }
		}

		public TableFormattingModel Formatting {
			get { return this; }
			set {
				// SafeProps is fetched once, and that same object is assigned to every row; _props
				// is then re-read from row 0 so the getters follow the new formatting. The setter
				// needs at least one row.
				TableFormattingModelImpl formatting = value.SafeProps;
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = _rows[counter];
					curRow.RowProperties = formatting;
				}
				_props = _rows[0].RowProperties;
			}
		}

		/// <summary>
		/// Write-only; each row receives the same array reference through its RgdxaCenter setter.
		/// </summary>
		public short[] RgdxaCenter {
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					curRow.RgdxaCenter=value;
				}
			}

		}

		//to match table formatting model
		public int Height {
			get {
				// Sums absolute row heights, because a negative DyaRowHeight marks an exact
				// height. For example, rows of -300 and 200 give 500.
				int height=0;

				for (int counter = 0; counter < _rows.Count; counter++) {

					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					height += Math.Abs(tfProps.DyaRowHeight);
				}

				return height;
			}
			set {
				int validheight;

				// The value is clamped to 0..31680 and split evenly with integer division. For
				// example, 1000 over 3 rows gives 333 per row, a total of 999. Every row gets a
				// non-negative height, so any exact flag is cleared.
				if(value<0) validheight = 0;
				else if (value>31680) validheight = 31680; //max twips in column
				else validheight = (int)value;

				for (int counter = 0; counter < _rows.Count; counter++) {

					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.DyaRowHeight = validheight/_rows.Count;
				}
			}

		}

		//the table's height is exact only if every row's height is exact
		public bool HeightExact {
			get {
				// Any row with height 0 or above makes the result false; a table with no rows
				// returns true.
				for(int rowIndex=0; rowIndex<_rows.Count; ++rowIndex) {
					TableRow row = getRow(rowIndex);
					TableFormattingModelImpl rowProperties = row.RowProperties;
					int height = rowProperties.DyaRowHeight;

					if(height >= 0) return false;
				}
				return true;
			}

			set
			{
				for (int counter = 0; counter < _rows.Count; counter++) {

					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					int testheight= tfProps.DyaRowHeight;
					// The sign flips only when the requested state differs from the current one.
					// For example, 240 with value true becomes -240, and -240 with true stays. A
					// height of 0 stays 0 and cannot become exact.
					tfProps.DyaRowHeight= testheight*((value^(testheight<0)) ?-1:1);
				}
			}

		}

		//to match table formatting model
		public AbsolutePositioning.HorizontalOrigin OriginX {
			get { return AbsolutePositioning.HorizontalOrigin.findByValue(_props.PcHorz); }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					// The enum's numeric value is truncated to sbyte without overflow checking
					// before it is stored in every row.
					tfProps.PcHorz=unchecked((sbyte)value.Value);
				}
			}
		}

		//to match table formatting model
		public AbsolutePositioning.VerticalOrigin OriginY {
			get { return AbsolutePositioning.VerticalOrigin.findByValue(_props.PcVert);	}
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.PcVert=unchecked((sbyte)value.Value);
				}
			}
		}

		//to match image model
		public int Width {
			get { return WidthInternal; }
			set {
				int validwidth;

				// Clamped to the same 0..31680 range as Height before being written to every row
				// through WidthInternal.
				if(value<0) validwidth = 0;
				else if (value>31680) validwidth = 31680; //max twips in column
				else validwidth = (int)value;

				WidthInternal=validwidth ;
			}
		}
		
		//to match table formatting model
		public int X {
			// Reads row 0's DxaAbs; the setter writes the same position to every row.
			get { return _props.DxaAbs; }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.DxaAbs=value;
				}
			}
		}
		
		//to match table formatting model
		public int Y {
			get { return _props.DyaAbs; }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.DyaAbs=value;
				}
			}
		}

		//to be consistent with imagemodel
		public string ToDebugString() {
			return "empty for TableModel";
		}

		//Turns AutoWidth on or off for this table.
		public bool AutoWidth {
			get { return _props.FAutoFit; }
			set { AutoWidthInternal = value; }
		}

		//To match the table formatting model interface.
		//CantSplit controls allowing a table/row to split between pages.
		public bool CantSplit {
			get { return _props.FCantSplit; }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					curRow.RowProperties.FCantSplit = value;
				}
			}
		}

		//To match the table formatting model interface.
		//Controls the shading for the entire table.
		public ShadingDescriptor DefaultShading { get { return _props.Shd; } }

		//To match the table formatting model interface.
		//Table cell spacing.
		public int DefaultSpacing {
			// Only the top spacing is read back; the setter writes the same value to all four
			// sides of every row.
			get { return _props.WCellSpacingDefaultTop; }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					tfProps.WCellSpacingDefaultBottom = (short)value;
					tfProps.WCellSpacingDefaultTop = (short)value;
					tfProps.WCellSpacingDefaultLeft = (short)value;
					tfProps.WCellSpacingDefaultRight = (short)value;
				}
			}
		}

		//To match the table formatting model interface.
		//Returns a Justification object.
		public ParagraphFormatting.Justification Justification {
			get { return ParagraphFormatting.Justification.findByValue((int)_props.Jc); }
			set {
				for (int counter = 0; counter < _rows.Count; counter++) {
					TableRow curRow = getRow(counter);
					TableFormattingModelImpl tfProps = curRow.RowProperties;
					// The justification value is narrowed to sbyte and stored in every row.
					tfProps.Jc = (sbyte) value.Value;
				}
			}
		}

		//To match the table formatting model interface.
		//Just the public method, since the write internal was already there.
		public int LeftIndent {
			get { return LeftIndentInternal; }
			set { LeftIndentInternal = value; }
		}

		//To match the table formatting model interface.
		//Just the public method, since the write internal was already there
		public bool RepeatAsHeader {
			get { return _props.FTableHeader; }
			set { RepeatAsHeaderInternal = value; }
		}

		public TableFormatting FormattingInterface { get {return new TableFormatting(this); } }

		public TableFormattingModelImpl SafeProps {
			get {
				// Returns a clone of row 0's properties so callers can modify it without touching
				// the table; any exception from Clone yields null.
				try {
					return (TableFormattingModelImpl)_props.Clone();
				}
				catch (Exception) {
					return null;
				}
			}
		}

		public BorderCode getDefaultBorder(Border.Location location) {
			if (location == Border.Location.Top) return DefaultTopBorder;
			if (location == Border.Location.Right) return DefaultRightBorder;
			if (location == Border.Location.Bottom) return DefaultBottomBorder;
			if (location == Border.Location.Left) return DefaultLeftBorder;
			if (location == Border.Location.Horizontal) return DefaultHorzBorder;
			if (location == Border.Location.Vertical) return DefaultVertBorder;
			// Locations other than the six handled above get a NullBorder instead of an exception.
			return new NullBorder();
		}

		public int getDefaultPadding(TableCell.Location location) {
			if (location == TableCell.Location.Top) return DefaultTopPadding;
			if (location == TableCell.Location.Right) return DefaultRightPadding;
			if (location == TableCell.Location.Bottom) return DefaultBottomPadding;
			if (location == TableCell.Location.Left) return DefaultLeftPadding;

			// Any other location reads as 0, and setDefaultPadding ignores it.
			return 0;
		}

		public void setDefaultPadding(TableCell.Location location, int value) {
			if (location == TableCell.Location.Top) DefaultTopPadding = value;
			if (location == TableCell.Location.Right) DefaultRightPadding = value;
			if (location == TableCell.Location.Bottom) DefaultBottomPadding = value;
			if (location == TableCell.Location.Left) DefaultLeftPadding = value;
		}

		protected internal override FastMergeLinkedList GetIgnoredCharacters() {
			// Each row's last character position, _end minus one, is added, followed by whatever
			// the base class ignores.
			FastMergeLinkedList ignoredCharacters = new FastMergeLinkedList();
			foreach(TableRow row in _rows) {
				ignoredCharacters.Add(row._end-1); // -1 Because _end is 1 more than the index of the end of the last paragraph
			}
			ignoredCharacters.AddAll(base.GetIgnoredCharacters());

			return ignoredCharacters;
		}

		public int numRows() { return _rows.Count; }

		/// <summary>
		/// Fixed type code reported for table elements.
		/// </summary>
		public override int type() { return 5; }

		/// <summary>
		/// Returns the stored row without the border and shading sync that getRow performs.
		/// </summary>
		private TableRow getRawRow(int index) {
			return (TableRow)_rows[index];
		}

		//a row ends if it has a 0x49 sprm with the right level in it
		private bool isTableRowEnd(PAPX papx, int level) {
			// Walks the sprms until one whose Type is not 1. SPRM_LEVEL ends the scan with true
			// only for a top-level table. Otherwise both SPRM_ROWEND and a SPRM_PAPLEVEL operand
			// equal to level must be present. For example, at level 2, sprms 0x49 with operand 2
			// and 0x4C give true.
			SprmBuffer sprmBuf = papx.SprmBuf;
			SprmIterator sprmIterator = sprmBuf.iterator();
			int sprmTableLevel = -1;
			bool hasRowEndSprm = false;
			while (sprmIterator.hasNext()) {
				SprmOperation curSprm = sprmIterator.next();

				if (curSprm.Type != 1) {
					break;
				}

				switch (curSprm.Operation) {
					case SPRM_LEVEL:
						if (level == 1) {
							return true;
						}
						break;
					case SPRM_ROWEND:
						hasRowEndSprm = true;
						break;
					case SPRM_PAPLEVEL:
						sprmTableLevel = curSprm.Operand;
						break;
				}
			}
			return hasRowEndSprm && (level == sprmTableLevel);
		}

		//Copy of above to use on existing sprm buffers.
		internal static bool isTableRowEndStatic(SprmBuffer sprmBuf, int level) {
			// Same decision as isTableRowEnd, but it takes a sprm buffer directly, needs no
			// instance, and writes each sprm and its result to standard output.
			SprmIterator sprmIterator = sprmBuf.iterator();
			int sprmTableLevel = -1;
			bool hasRowEndSprm = false;
			while (sprmIterator.hasNext()) {
				SprmOperation curSprm = sprmIterator.next();

				if (curSprm.Type != 1) {
					break;
				}

				System.Console.Out.WriteLine("sprm: 0x"+Convert.ToString(curSprm.Operation, 16)+" - "+curSprm.Operand);

				switch (curSprm.Operation) {
					case SPRM_LEVEL:
						System.Console.Out.WriteLine("level: "+level);
						if (level == 1) {
							System.Console.Out.WriteLine("Returning true");
							return true;
						}
						break;
					case SPRM_ROWEND:
						hasRowEndSprm = true;
						break;
					case SPRM_PAPLEVEL:
						sprmTableLevel = curSprm.Operand;
						break;
				}
			}

			System.Console.Out.WriteLine("Return");
			return hasRowEndSprm && (level == sprmTableLevel);
		}

		public TableRow getRow(int index) {
			// Before returning, the table-wide border codes and shading from _props are assigned
			// onto this row's properties, so every access through getRow syncs that row with row
			// 0.
			TableRow row = getRawRow(index);

			TableFormattingModelImpl p=row.RowProperties;
			// these props must reference the same object so that when they are applied, they hit every row			
			p.setBrcBottom(_props.getBrcBottom());
			p.setBrcHorizontal(_props.getBrcHorizontal());
			p.setBrcLeft(_props.getBrcLeft());
			p.setBrcRight(_props.getBrcRight());
			p.setBrcTop(_props.getBrcTop());
			p.setBrcVertical(_props.getBrcVertical());
			p.Shd = _props.Shd;

			return row;
		}

		public TableCellModel getCell(int row, int column) {
			return getCellInternal(row, column);
		}

		public int getPreferredColumnWidth(int column) {
			// Column widths and units are read from row 0 only; setters below write the column in
			// every row.
			TableRow row = getRow(0);
			return row.getPreferredColumnWidth(column);
		}

		public TableCell.WidthUnits getPreferredColumnWidthUnits(int column) {
			TableRow row = getRow(0);
			TableCellModel cell = row.getCell(column);
			return cell.WidthUnitsInternal;
		}

		public void setPreferredColumnWidthUnits(int column, TableCell.WidthUnits units) {
			setPreferredColumnWidthUnitsInternal(column, units);
		}
		public void setPreferredColumnWidthUnitsInternal(int column, TableCell.WidthUnits units) {
			for (int counter = 0; counter < _rows.Count; counter++) {
				TableRow curRow = getRow(counter);
				// Every row must have a cell at this column, or getCell is called out of range for
				// the shorter rows.
				TableCellModel curCell = curRow.getCell(column);
				curCell.WidthUnitsInternal = units;
			}
		}

		public bool getKeepRowWithNext(int row) {
			TableRow rowMod = getRow(row);
			return rowMod.RowProperties.FKeepFollow;
		}

		public int getNumColumns() {
			return getNumColumnsInternal(0);
		}

		public int getNumColumns(int row) {
			return getNumColumnsInternal(row);
		}

		public int getNumColumnsInternal(int row) {
			TableRow rowMod = getRow(row);
			return rowMod.numCells();
		}

		public int getRowHeight(int row) {
			TableRow rowMod = getRow(row);
			TableFormattingModelImpl p=rowMod.RowProperties;
			// The absolute value hides the exact-height sign; getRowHeightExact reports it
			// separately.
			return Math.Abs(p.DyaRowHeight);
		}

		public int getRowCellCount(int row) {
			TableRow rowMod = getRow(row);
			return rowMod.numCells();
		}

		public bool getRowHeightExact(int row) {
			TableRow rowMod = getRow(row);
			TableFormattingModelImpl p=rowMod.RowProperties;
			return p.DyaRowHeight<0;
		}

		public void setPreferredColumnWidth(int column, int width) {
			setPreferredColumnWidthInternal(column, width);
		}
		public void setPreferredColumnWidthInternal(int column, int width) {
			for (int counter = 0; counter < _rows.Count; counter++) {
				TableRow curRow = getRow(counter);
				curRow.setPreferredColumnWidth(column, width);
			}
		}

		public void setColumnWidthInternal(int column, int width) {
			for (int counter = 0; counter < _rows.Count; counter++) {
				TableRow curRow = getRow(counter);
				curRow.setColumnWidth(column, width);
			}
		}

		public void setKeepRowWithNext(int row, bool keep) {
			TableRow rowMod = getRow(row);
			TableFormattingModelImpl p=rowMod.RowProperties;
			p.FKeepFollow=keep;
		}

		//negative height means exact
		public void setRowHeight(int row, int height) {
			TableRow rowMod = getRow(row);
			TableFormattingModelImpl p=rowMod.RowProperties;
			p.DyaRowHeight=height;
		}

		//negative height means exact
		public void setRowHeightExact(int row, bool exact) {
			TableRow rowMod = getRow(row);
			TableFormattingModelImpl p=rowMod.RowProperties;
			int height=p.DyaRowHeight;
			// The sign is flipped only when the requested state differs from the current one; a
			// height of 0 stays 0.
			if (exact ^ (height<0)) {
				p.DyaRowHeight=height*(-1);
			}
		}

		public void addColumns(int numColumns) {
			// Appending is inserting at the position just past row 0's last column.
			insertColumns(getNumColumns(), numColumns);
		}

		public override ListModel insertListAfter(bool numbered) {
			ListTables lists = _doc.ListTables;
			// A list id is made by scaling a random double by the current time, converting the
			// ticks offset to milliseconds, and turning the product into an int. The new list and
			// its override are registered in the document's list tables, and the returned
			// ListModel has an empty item list.
			double random = SupportClass.Random.NextDouble();
			DateTime now = DateTime.Now;
			ListData   list = new ListData(NumberConverter.DoubleToInt(random * ((now.Ticks - 621355968000000000L) / 10000L)), numbered);
			ListFormatOverride LFO = new ListFormatOverride(list.Lsid);

			int listIndex = lists.addList(list, LFO);

			ListModel toReturn = new ListModel(this,
							lists,
							listIndex,
							new ArrayList());

			return toReturn;

		}

		public void insertColumns(int index, int numColumns) {
			for (int counter = 0; counter < _rows.Count; counter++) {
				int numCols = getNumColumnsInternal(counter);
				TableRow curRow = (TableRow)_rows[counter];
				ElementModel newParent = null;


				// New cells are inserted before the cell at index, or before the row's last
				// paragraph when appending, which keeps them ahead of the row-end mark.
				if (index < numCols) {
					newParent =  curRow.getCell(index);
				}
				else {
					newParent = curRow.getParagraph(curRow.numParagraphs()-1);
				}

				//it shouldn't matter what we pass as the pProps because insertParagraphModelBefore does not respect our new paragraph
				//properties.  It just takes the props from the parent model
				ParagraphFormattingModelImpl pProps = new ParagraphFormattingModelImpl();
				pProps.FInTable = 1;//this is true
				pProps.Itap = (sbyte)_tableLevel;

				//insert the correct number of empty paragraphs
				//if the table is on the first level, add \x07 as the character
				//otherwise add \x0D.
				string c = Convert.ToString((char)7);
				// Top-level cells end with character 7, while nested table cells end with a
				// paragraph mark.
				if (_tableLevel > 1) {
					c = "\r";
				}

				for (int i = 0;i<numColumns; i++)
					newParent.insertBefore(pProps,0 ,c );

				TableFormattingModelImpl tfProps = curRow.RowProperties;
				int columnIndex = index;
				TableCellDescriptor[] tempWhatever = tfProps.Rgtc;
				// Each per-cell array grows by numColumns with a gap opened at index; the gap is
				// filled by clones of the row's last cell descriptor and last shading.
				TableCellDescriptor[] newWhatever=new TableCellDescriptor[tempWhatever.Length+numColumns];
				Array.Copy(tempWhatever, 0, newWhatever, 0, columnIndex);
				Array.Copy(tempWhatever, columnIndex, newWhatever, columnIndex+numColumns, tempWhatever.Length-columnIndex);

				ShadingDescriptor [] tempSHD=tfProps.getRgshd();
				ShadingDescriptor [] newSHD=new ShadingDescriptor[tempSHD.Length+numColumns];
				Array.Copy(tempSHD, 0, newSHD, 0, columnIndex);
				Array.Copy(tempSHD, columnIndex, newSHD, columnIndex+numColumns, tempSHD.Length-columnIndex);

				short[] newCenter=tfProps.RgdxaCenter;
				short[] tempCenter=new short[newCenter.Length+numColumns];
				Array.Copy(newCenter, 0, tempCenter, 0, columnIndex);
				Array.Copy(newCenter, columnIndex, tempCenter, columnIndex+numColumns, newCenter.Length-columnIndex);

				// The span between two existing boundaries is split into numColumns+1 steps, and
				// new boundaries are placed at newCenter[index] plus multiples of that step. For
				// example, boundaries 1000 and 2000 with one new column give a width of 500, so
				// the new boundary is newCenter[index]+500.
				int columnToUse = Math.Min(index+1, newCenter.Length-1);
				int width = ((int)newCenter[columnToUse]-newCenter[columnToUse-1])/(numColumns+1);

				//fake out the center of the next column past our table.
				tempCenter[columnToUse+numColumns]=(short)(newCenter[columnToUse]);
				int step = width;

				//we need to add spots at columnIndex to index+numColumns
				for (int i = 0; i<numColumns; i++) {
					try {
						TableCellDescriptor incellVal=(TableCellDescriptor)tempWhatever[tempWhatever.Length-1].Clone();
						newWhatever[columnIndex+i]=incellVal;

						ShadingDescriptor shd=(ShadingDescriptor)tempSHD[tempSHD.Length-1].Clone();
						newSHD[columnIndex+i]=shd;
					
						tempCenter[columnIndex+i]=  (short) (newCenter[index]+width);
						width+=step;
						
					} catch (Exception) {
					}
				}

				// The cell count must grow by the same amount as the arrays so that ItcMac stays
				// equal to the new number of cells.
				tfProps.ItcMac = (short)(tfProps.ItcMac+numColumns);
				tfProps.Rgtc = newWhatever;
				tfProps.setRgshd(newSHD);
				tfProps.RgdxaCenter=tempCenter;
			}
		}

		public void deleteColumns(int startIndex, int numColumns) {
			// Each row must contain a cell at endIndex, because its start ends the text range that
			// is deleted; the arrays then drop entries startIndex through endIndex-1.
			int endIndex = startIndex+numColumns;
			//we need to delete columns from startIndex to endIndex-1 inclusive

			for (int i=0; i<_rows.Count; i++) {
				TableRow curRow = (TableRow)_rows[i];
				TableCellModel startCell = curRow.getCell(startIndex);
				TableCellModel endCell = curRow.getCell(endIndex);
				ElementModel deleteMe = new ElementModel(startCell.StartInternal, endCell.StartInternal, curRow);
				deleteMe.delete();

				TableFormattingModelImpl tfProps = curRow.RowProperties;
				TableCellDescriptor[] tempWhatever = tfProps.Rgtc;
				TableCellDescriptor[] newWhatever=new TableCellDescriptor[tempWhatever.Length-numColumns];
				Array.Copy(tempWhatever, 0, newWhatever, 0, startIndex);
				// The tail is copied back starting at endIndex-numColumns, which equals
				// startIndex, closing the gap.
				Array.Copy(tempWhatever, endIndex, newWhatever, endIndex-numColumns, tempWhatever.Length-endIndex);

				ShadingDescriptor[] tempSHD=tfProps.getRgshd();
				ShadingDescriptor[] newSHD=new ShadingDescriptor[tempSHD.Length - numColumns];
				Array.Copy(tempSHD, 0, newSHD, 0, startIndex);			
				Array.Copy(tempSHD, endIndex, newSHD, endIndex-numColumns, tempSHD.Length-endIndex);

				short[] newCenter=tfProps.RgdxaCenter;
				short[] tempCenter = new short[newCenter.Length - numColumns];
				Array.Copy(newCenter, 0, tempCenter, 0, startIndex);
				Array.Copy(newCenter, endIndex, tempCenter, endIndex-numColumns, newCenter.Length-endIndex);

				tfProps.ItcMac = (short)(tfProps.ItcMac-numColumns);
				tfProps.Rgtc = newWhatever;
				tfProps.setRgshd(newSHD);
				tfProps.RgdxaCenter = tempCenter;
			}
		}

		public void deleteRows(int startIndex, int numRows) {
			// The text from the first row's start through the last row's end is deleted, and then
			// those rows are dropped from _rows; numRows must be at least 1 and within range.
			TableRow startRow = (TableRow)_rows[startIndex];
			TableRow endRow = (TableRow)_rows[startIndex+(numRows-1)];

			ElementModel deleteMe = new ElementModel(startRow.StartInternal, endRow.EndInternal, _doc);
			deleteMe.delete();
			_rows.RemoveRange(startIndex, numRows);
		}

		public void createBookmarkOnRow(int row, String name) {
			TableRow rowM = getRow(row);
			rowM.createBookmarkInternal(name);
		}

		//in different overload data is added only to 1st row
		public void importData(object [] row) {
			try {
				// An identity filter maps cell i to value i, and one row is appended; any failure
				// is rethrown as SARuntimeException.
				int [] columnIndexFilter = new int [row.Length];
				for(int i=0; i<columnIndexFilter.Length; i++)
					columnIndexFilter[i] = i;
				this.addRow(new RowWrapper(row, null), columnIndexFilter);
			}
			catch(Exception  ex)  {
				throw new SARuntimeException(ex);
			}
		}


		protected override TableModel importData(DataSource source, AutoFormatter formatter, DataImportPropertiesModel importProps, int columns, bool useColumnNames, int maxRows, int[] columnIndexFilter) {
			int rowCount = 0;

			// Appends one row per source record until the source is exhausted or maxRows rows are
			// added, advancing the source after each row.
			while ( !source.AfterLast && rowCount < maxRows ) {
				addRow(source,columnIndexFilter);
				++rowCount;
				source.next();
			}

			return this;

		}

		public void addRow(DataSource source, int[] columnIndexFilter) {
			//add the row and any extra paragraphs for mergeCells() etc.
			TableRow rm =  addRows(1)[0];

			TableCellModel[] cellM = rm.Cells;
			int count = cellM.Length;
			count = Math.Min(count, columnIndexFilter.Length);

			for (int index = 0; index < count; index ++) {
				 cellM[index].insertDataObject(source, columnIndexFilter[index]);
			}
		}

		public IList<TableRow> addRows(int numRows) {
			return insertRows(NumRowsInternal, numRows);
		}

		public IList<TableRow> insertRows(int index, int numRows) {

			// New cells use the same end character rule as insertColumns, depending on nesting
			// level.
			string pcharToUse = _tableLevel > 1 ? "\r" : Convert.ToString((char)7);
			// The table must already have a row. An index at or past the end anchors an empty
			// range at the end of the last row; otherwise the anchor is the start of the row at
			// index, and new rows go before it.
			int lastindex = (index < NumRowsInternal ? index : NumRowsInternal - 1);
			ElementModel last;
			if(index >= NumRowsInternal) {
				last = new ElementModel(_rows[lastindex].EndInternal, _rows[lastindex].EndInternal, this);
			} else {
				last = new ElementModel(_rows[lastindex].StartInternal, _rows[lastindex].StartInternal, this);
			}
			
			//insert paragraphs and other crap that makes up each table row
			//make sure we set _end to the row we are inserting after so we
			//can add more text if we have to (has to be reset later below
			//because the ctor called in here resets _end).
			TableRow lastRow = _rows[lastindex];
			// The insertion call changes lastRow._end, so it is saved and restored before the row
			// is reset and reinitialised.
			int savedEnd = lastRow._end;
			last.insertParagraphsForTable(new ParagraphFormattingModelImpl(), 0, pcharToUse, lastRow.RowProperties, numRows, getNumColumnsInternal(lastindex), _tableLevel>1);
			lastRow._end = savedEnd;
			//new row has been added, make sure TableRow index is accurate.
			lastRow.reset();
			lastRow.initAll();

			// Creates new TableRow objects
			int colcount = getNumColumnsInternal(lastindex);
			int startindex = last._parStart-_parStart;
			// this 'lastindex + colcount + 1' is to make the end start after the current last one.
			int endindex = startindex + colcount + 1;
			List<TableRow> newRows = new List<TableRow>(numRows);
			for(int i=0; i<numRows; ++i) {
				newRows.Add( new TableRow(startindex, endindex, this, _tableLevel) );
				startindex = startindex + colcount + 1;
				endindex = endindex + colcount + 1;
			}

			// Rows are spliced in before index, or appended when index is at or past the end.
			if(index < _rows.Count) addRows(index, newRows); else addRows(newRows);

			return newRows;
		}

		private void addRows(IList<TableRow> rows) {
			// A new list with the rows appended replaces _rows; the existing TableRow objects are
			// reused.
			List<TableRow> newRows = new List<TableRow>(_rows.Count + rows.Count);			
			newRows.AddRange(_rows);
			newRows.AddRange(rows);

			_rows =  newRows;
		}

		private void addRows(int index, IList<TableRow> rows) {
			List<TableRow> newRows = new List<TableRow>(_rows.Count + rows.Count);
			
			for(int i=0; i<_rows.Count; ++i) {
				// The new rows go just before the row at index; an index at or past _rows.Count
				// would insert nothing, which is why insertRows appends in that case.
				if(i==index) newRows.AddRange( rows );
				newRows.Add( _rows[i] );
			}

			_rows = newRows;
		}
		
		public TableCellModel getCellInternal(int row, int column) {
			// Rows or columns past the end throw SystemException with the actual counts; a
			// negative row fails inside the list indexer.
			if (row >= _rows.Count) throw new SystemException("Table cell at row: "+row + " cell: " + column + " does not exist.  This table has only "+_rows.Count + " rows.");
			TableRow rowM = getRow(row);
			if (column >= (int)rowM.numCells()) throw new SystemException("Table cell at row: "+row + " cell: " + column + " does not exist.  This row has only "+rowM.numCells() + " columns.");
			return (TableCellModel)rowM.getCell(column);
		}

		public void mergeCells(int firstRow, int firstCol, int numRows, int numCols) {
			if (numRows<1 || numCols <1) {
				throw new ArgumentException("The number of Columns and the number of Rows must be at least 1.");
			}
			TableCellModel tempCell;

			tempCell = getCell(firstRow, firstCol);
			// Marks a numRows by numCols block from the top-left cell. In the first row, cells get
			// FirstVerticalMerged and later rows get VerticalMerged, but only when numRows > 1.
			// The first column gets FirstMerged when numCols > 1, and the other columns get
			// Merged. For example, 2x2 from (0,0) sets (0,0) FirstMerged and FirstVerticalMerged,
			// and sets (1,1) Merged and VerticalMerged.
			for (int y = firstRow; y < firstRow+numRows; y++) {
				tempCell = getCell(y, firstCol);
				if (numRows > 1) {
					if (y == firstRow) {
						tempCell.FirstVerticalMerged = (true);
					}
					else {
						tempCell.VerticalMerged = (true);
					}
				}
				tempCell.FirstMerged = (numCols>1);
				for (int x = firstCol+1; x < firstCol+numCols; x++) {
					tempCell = getCell(y,x);
					if (numRows > 1) {
						if (y == firstRow) {
							tempCell.FirstVerticalMerged = (true);
						}
						else {
							tempCell.VerticalMerged = (true);
						}
					}
					tempCell.Merged = (true);
				}
			}
		}

		protected override int determineNewTableLevel(bool after) {
			// Content placed after the table sits one nesting level out; content placed before it
			// stays at this table's level.
			if (!after) {
				return _tableLevel;
			}
			else {
				return _tableLevel - 1;
			}
		}

		public double GetPreferredWidth(out Units units) {
			// Codes 0 to 3 are null, auto, percent and twips. Percent is stored in fiftieths, so a
			// stored 2500 returns 50.0; any other code throws.
			switch(_props.FtsWidth) {//what are we using to measure witdh?
				case 0:
					units=Units.Null;
					return WidthInternal;
				case 1:
					units=Units.Auto;
					return WidthInternal;
				case 2:
					units=Units.Percent;
					return WidthInternal/50.0;
				case 3:
					units=Units.Twips;
					return WidthInternal;
				default:
					throw Utilities.IllegalOrInvalidUnits((Units)_props.FtsWidth);
			}
		} 

		public void SetPreferredWidth(double width, Units units) {
			// The units code is written to row 0's properties only, while the width goes to every
			// row. Null and auto store a width of 0, and percent is scaled by 50 and rounded by
			// Convert.ToInt32, so 33.3 percent becomes 1665.
			switch(units) {
				case Units.Null:
					_props.FtsWidth = 0;
					WidthInternal = 0;
					break;
				case Units.Auto:
					_props.FtsWidth = 1;
					WidthInternal = 0;
					break;
				case Units.Percent:
					_props.FtsWidth = 2;
					WidthInternal=Convert.ToInt32(width*50.0);
					break;
				case Units.Twips:
					_props.FtsWidth = 3;
					WidthInternal=Convert.ToInt32(width);
					break;
				default:
					throw Utilities.IllegalOrInvalidUnits(units);
			}
		}



	}
}
