using System;
using System.Reflection;
using System.Text;
using RalraRa.OfficeWriter.Shared;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;
using BitField = RalraRa.OfficeWriter.Shared.BitField;
using HexDump = RalraRa.OfficeWriter.Shared.HexDump;
using LittleEndian = RalraRa.OfficeWriter.Shared.LittleEndian;
namespace RalraRa.OfficeWriter.WordWriter
{
    /*
     * The Section Properties(SEP) are used to describe the layout of a section.
     * Implemented as a wrapper class around a byte array (the grpprl from a
     * SEPX).  All bold types will take a true or a false value.
     */
    internal sealed class SectionProperties : SEPAbstractType, System.ICloneable, IToDebugString
    {
        /// <summary>
        /// One width per column; spacing i is the gap between column i and column i + 1.
        /// </summary>
        private int[] _columnSpacing;
        private int[] _columnWidths;

        /// <summary> Default constructor that generates initialized variables</summary>
        public SectionProperties()
        {
            Bkc = 2;
            DyaPgn = 720;
            DxaPgn = 720;
            FEndNote = true;
            FEvenlySpaced = true;
            // Page size is in twips: 12240 by 15840 is 8.5 by 11 inches at 1440 per inch. The
            // margins of 1800 and 1440 below are 1.25 and 1 inch.
            XaPage = 12240;
            YaPage = 15840;
            XaPageNUp = 12240;
            YaPageNUp = 15840;
            DyaHeaderTop = 720;
            DyaHeaderBottom = 720;
            DmOrientPage = 1;
            DmOrientFirst = 1;
            DxaColumns = 720;
            DyaTop = 1440;
            DxaLeft = 1800;
            DyaBottom = 1440;
            DxaRight = 1800;

            BrcTop = new BorderCode2K3();
            BrcLeft = new BorderCode2K3();
            BrcBottom = new BorderCode2K3();
            BrcRight = new BorderCode2K3();
            DttmPropRMark = new POIDateAndTime();
            // Both arrays start with one entry. Setting CcolM1 to another count rebuilds them from
            // the page size and margins.
            _columnSpacing = new int[1];
            _columnWidths = new int[1];
        }


        override public int CcolM1
        {
            set
            {
                int old = base.CcolM1;
                base.CcolM1 = value;
                // This runs after the base value is stored. The rebuild reads the page size and
                // margins, not CcolM1.
                resetColumnWidthsAndSpacing( old, value );
            }
        }


        /// <summary> The clone of a section properties object</summary>
        public System.Object Clone()
        {
            // MemberwiseClone shares the border objects, the date mark and the column arrays with
            // this instance, so each is replaced by a copy below. Otherwise, edits to the clone
            // would change the original.
            SectionProperties obj = (SectionProperties)this.MemberwiseClone();
            this.cloneHelper(obj);
            obj.BrcTop = (BorderCode)BrcTop.Clone();
            obj.BrcLeft = (BorderCode)BrcLeft.Clone();
            obj.BrcBottom = (BorderCode)BrcBottom.Clone();
            obj.BrcRight = (BorderCode)BrcRight.Clone();
            obj.DttmPropRMark = (POIDateAndTime)DttmPropRMark.Clone();

            // clone the column spacing array
            obj._columnSpacing = new int[ColumnSpacings.Length];
            System.Array.Copy(ColumnSpacings, 0, obj.ColumnSpacings, 0, ColumnSpacings.Length);

            // clone the column widths array
            obj._columnWidths = new int[ColumnWidths.Length];
            System.Array.Copy(ColumnWidths, 0, obj.ColumnWidths, 0, ColumnWidths.Length);
            return obj;
        }


        /// <summary> All the column widths in this section</summary>
        public int[] ColumnWidths
        {
            get
            {
                return _columnWidths;
            }

        }
        /// <summary> all the column spacings in this section</summary>
        public int[] ColumnSpacings
        {
            get
            {
                return _columnSpacing;
            }

        }


        public string ToDebugString()
        {
            return this.ToString();
        }


        /// <summary> returns the widht of a specific column.
        /// 	column id starts at 0, and ends at the count returned by getColumns()-1
        /// </summary>
        public int getColumnWidth(int column)
        {
            // This throws IndexOutOfRangeException for a column outside the array. Unlike the
            // setter, it never grows the array.
            return ColumnWidths[column];
        }


        /// <summary> sets the width of a specific column</summary>
        public void setColumnWidth(int column, int width)
        {
            // grow the widths array if needed
            if (column >= ColumnWidths.Length)
            {
                // The array grows to exactly column + 1 entries, and new slots between the old end
                // and column stay 0.
                int[] newWidths = new int[column + 1];
                System.Array.Copy(ColumnWidths, 0, newWidths, 0, ColumnWidths.Length);
                _columnWidths = newWidths;
            }
            ColumnWidths[column] = width;
        }


        /// <summary> returns the width of the spacing betweem a specific col and the next</summary>
        public int getColumnSpacing(int column)
        {
            return ColumnSpacings[column];
        }

        /// <summary> sets width of spacing betweem a specific col and the next</summary>
        public void setColumnSpacing(int column, int spacing)
        {
            // grow the spacings array if needed
            if (column >= ColumnSpacings.Length)
            {
                int[] newSpacings = new int[column + 1];
                System.Array.Copy(ColumnSpacings, 0, newSpacings, 0, ColumnSpacings.Length);
                _columnSpacing = newSpacings;
            }
            ColumnSpacings[column] = spacing;
        }

        private void resetColumnWidthsAndSpacing(int oldNum, int num)
        {
            // Reassigning the same count keeps widths and spacings that were set by hand.
            if (oldNum == num) return;

            // There is one more width than spacing because there is one gap between each pair of
            // adjacent columns. Widths and spacings set earlier are discarded.
            _columnWidths = new int[num + 1];
            _columnSpacing = new int[num];
            int defaultSpacing = 720;
            // The page width left after both margins and the gaps is shared equally. With the
            // defaults and num 1 that is (12240 - 1800 - 1800 - 720 * 1) / 2 = 3960 for each of
            // two columns, with one 720 gap between them.
            int newWidth = ((XaPage
                - DxaRight
                - DxaLeft
                - (defaultSpacing * num))
                / (num + 1));
            for (int i = 0; i < _columnWidths.Length; i++)
            {
                _columnWidths[i] = newWidth;
                if (i < _columnSpacing.Length)
                    _columnSpacing[i] = defaultSpacing;
            }
        }


        /// <summary> Implements equals for the object; uses reflection for the base type to check for equality of the fields.
        ///
        /// </summary>
        ///<param name="obj"> object to be compared
        /// </param>
        ///<returns> true if the objects are equal; false otherwise
        /// </returns>
        public override System.Boolean Equals(System.Object obj)
        {
            // Only fields declared directly on the base type are compared, including private and
            // static ones. The width and spacing arrays of this class take no part.
            System.Reflection.FieldInfo[] fields = typeof(SectionProperties).BaseType.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try 
            {
                for (int i = 0; i < fields.Length; i++) 
                {
                    object value = fields[i].GetValue(this);
                    object objValue = fields[i].GetValue(obj);
                    if (value != null || objValue != null) 
                    {
                        if (!value.Equals(objValue)) 
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (System.Exception exc) 
            {
                // Any exception, for example obj not being a SectionProperties, is written to the
                // error stream and treated as not equal.
                SupportClass.WriteStackTrace(exc, System.Console.Error);
                return false;
            }
        }

        /// <summary> Returns a string representation of the section properties</summary>
        ///<returns> string representation of the sed objec
        /// </returns>
        public override System.String ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();

            buf.Append("\n\tbreakcode: ").Append(Bkc);
            buf.Append("\n\tftitlepage:: ").Append(FTitlePage);
            buf.Append("\n\tfautopgn: ").Append(FAutoPgn);
            buf.Append("\n\tpage num format: ").Append(NfcPgn);
            buf.Append("\n\tunlocked: ").Append(FUnlocked);
            buf.Append("\n\tchapter num: ").Append(CnsPgn);
            buf.Append("\n\trestart page num: ").Append(PgnStart);
            buf.Append("\n\tfootnotes in section: ").Append(FEndNote);
            buf.Append("\n\tline numbering: ").Append(Lnc);
            buf.Append("\n\tinclude headers footers: ").Append(GrpfIhdt);
            buf.Append("\n\tline num mod: ").Append(NLnnMod);
            buf.Append("\n\tdistance: ").Append(DxaLnn);
            buf.Append("\n\tpage x: ").Append(DxaPgn);
            buf.Append("\n\tpage y: ").Append(DyaPgn);
            buf.Append("\n\tlines for cols: ").Append(FLBetween);
            buf.Append("\n\tvert just: ").Append(Vjc);
            buf.Append("\n\tbottom just: ").Append(DmBinFirst);
            buf.Append("\n\torentation: ").Append(DmOrientPage);
            buf.Append("\n\tfirst orientation: ").Append(DmOrientFirst);
            buf.Append("\n\tcolumns: ").Append(CcolM1);
            buf.Append("\n");
            for (int i = 0; i < _columnWidths.Length; i++)
            {
                buf.Append("\tcolumn width " + i
                    + ": " + _columnWidths[i] + "\n");
            }
            for (int i = 0; i < _columnSpacing.Length; i++)
            {
                buf.Append("\tcolumn spacing " + i
                    + ": " + _columnSpacing[i] + "\n");
            }
            return buf.ToString();
        }


        /// <summary> Returns a hash value for the object that uses the more efficent base implementation
        ///
        /// </summary>
        ///<returns>  the hashcode for the object
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
