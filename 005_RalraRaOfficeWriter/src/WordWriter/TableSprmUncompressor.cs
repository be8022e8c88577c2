/*
 * Applies table property modifiers (sprms) from a grpprl to a copy of a parent
 * TableFormattingModelImpl. uncompressTAP clones the parent, walks the modifiers with SprmIterator
 * and passes each type-5 modifier to unCompressTAPOperation. That method switches on the operation
 * code and updates the copy's cell boundaries, cell descriptors, borders, shading, widths, spacing
 * and padding. Modifiers apply in grpprl order, so later ones see and can overwrite earlier
 * effects, such as a cell-count change followed by per-cell borders.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
  /// <summary>Summary description for TableSprmUncompressor.
  /// </summary>
  class TableSprmUncompressor:SprmUncompressor
  {
    /// <summary>
    /// Side flags tested against the side byte of the border, spacing and padding operands; they
    /// combine, so 5 means top and bottom.
    /// </summary>
    public const int TOP = 1;
    public const int LEFT = 2;
    public const int BOTTOM = 4;
    public const int RIGHT = 8;

    /// <summary>
    /// Works on the object returned by Clone; any exception from Clone is replaced with a
    /// SystemException.
    /// </summary>
    public static TableFormattingModelImpl uncompressTAP(TableFormattingModelImpl parentTAP, sbyte[] grpprl, int offset)
    {
      TableFormattingModelImpl newTAP = null;

      // Clone TAP
      try
      {
        newTAP = (TableFormattingModelImpl)parentTAP.Clone();
      }
      catch(Exception)
      {
        throw new SystemException("This exception should never happen!!");
      }
      // Handle Table Sprms
      SprmIterator sIter = new SprmIterator(grpprl, offset);
      while (sIter.hasNext())
      {
        SprmOperation sprm = sIter.next();
        // Only modifiers whose Type is 5 are applied; all others in the same grpprl are skipped.
        if (sprm.Type == 5)
        {
          unCompressTAPOperation(newTAP, sprm);
        }
      }

      return newTAP;
    }

    /// <summary>
    /// Applies one modifier in place to newTAP. Several cases index Rgtc or RgdxaCenter, so they
    /// need a table layout already set by the parent or by an earlier DEFTABLE modifier.
    /// </summary>
    internal static void unCompressTAPOperation(TableFormattingModelImpl newTAP, SprmOperation sprm)
    {
      int opCode = sprm.Operation;

      switch (opCode)
      {
        case SprmOperation.JC:
          newTAP.Jc = (short) sprm.Operand;
          break;

        // Moves the cell boundaries so the table's left edge lands on the operand, where the
        // current edge is the first boundary plus the half gap. Example: first boundary 100, half
        // gap 50 and operand 300 give delta 150, so 100 becomes 250.
        case SprmOperation.DXA_LEFT:
        {
          /* shift cell boundaries */
          short[] colArray = newTAP.RgdxaCenter;  /* if 32 cells, the array has 33 entries */
          short cellmax = newTAP.ItcMac;
          int delta = sprm.Operand - (colArray[0] + newTAP.DxaGapHalf);
          for (int i = 0; i < cellmax; i++)
          {
            colArray[i] = (short) (colArray[i] + delta);
          }
        }
          break;

        // The first boundary absorbs the change in half gap; delta must use the old DxaGapHalf, so
        // the field is assigned last. Example: old 108 and new 150 give delta -42, turning a first
        // boundary of 0 into -42.
        case SprmOperation.DXA_GAPHALF:
        {
          short[] array = newTAP.RgdxaCenter;
          if (array != null && array.Length > 0)
          {
            int delta = newTAP.DxaGapHalf - sprm.Operand;
            array[0] = (short) (array[0] + delta);
          }

          newTAP.DxaGapHalf = sprm.Operand;
        }
          break;

        case SprmOperation.FCANTSPLIT:
          newTAP.FCantSplit = getFlag(sprm.Operand);
          break;

        case SprmOperation.FTABLEHEADER:
          newTAP.FTableHeader = getFlag(sprm.Operand);
          break;

        // Operation 60 changes nothing, the same as the default case.
        case 60:
          break;

        // Reads six consecutive 4-byte BorderCode97 records and converts each with convertTo2K3,
        // in the order top, left, bottom, right, horizontal, vertical.
        case SprmOperation.BRCTOPBOTTOMLEFTRIGHTHORI:
          sbyte[] buf5 = sprm.Grpprl; /* SPECS--sprmTDefTable10 uses grpprl   */
          int offset19 = sprm.GrpprlOffset;  /*  ??-using sprm.Operand gives bad FC  */

          newTAP.setBrcTop(new BorderCode97(buf5, offset19).convertTo2K3());
          offset19 += 4;
          newTAP.setBrcLeft(new BorderCode97(buf5, offset19).convertTo2K3());
          offset19 += 4;
          newTAP.setBrcBottom(new BorderCode97(buf5, offset19).convertTo2K3());
          offset19 += 4;
          newTAP.setBrcRight(new BorderCode97(buf5, offset19).convertTo2K3());
          offset19 += 4;
          newTAP.setBrcHorizontal(new BorderCode97(buf5, offset19).convertTo2K3());
          offset19 += 4;
          newTAP.setBrcVertical(new BorderCode97(buf5, offset19).convertTo2K3());
          break;

        case SprmOperation.DYA_ROWHEIGHT:
          newTAP.DyaRowHeight = sprm.Operand;
          break;

        // Replaces the table layout. The operand holds a cell-count byte, then count+1
        // little-endian 16-bit boundaries, then count 20-byte cell descriptors. Example: with 2
        // cells the boundaries sit at offset+1, +3 and +5 and the descriptors at offset+7 and
        // offset+27.
        case SprmOperation.DEFTABLE:
        {
          sbyte[] grpprl = sprm.Grpprl;
          int offset = sprm.GrpprlOffset;
          short numCells = grpprl[offset];
          short[] xaCenter = new short[numCells + 1];
          TableCellDescriptor[] tc = new TableCellDescriptor[numCells];

          newTAP.ItcMac = numCells;
          newTAP.RgdxaCenter = xaCenter;
          newTAP.Rgtc = tc;

          // Shading is replaced by one new ShadingDescriptor2K3 per cell.
          ShadingDescriptor[] shd = new ShadingDescriptor2K3[numCells];
          for(int x = 0;x<shd.Length;x++)
          {
            shd[x] = new ShadingDescriptor2K3();
          }
          newTAP.setRgshd(shd);

          for (int i = 0; i < numCells; i++)
          {
            xaCenter[i] = LittleEndian.getShort(grpprl, offset + 1 + i * 2);
            tc[i] = TableCellDescriptor.convertBytesToTC(grpprl, offset + 1 + (numCells + 1) * 2 + i * 20);
          }

          // The loop fills only count boundaries, so the closing right edge is read here.
          xaCenter[numCells] = LittleEndian.getShort(grpprl, offset + 1 + numCells * 2);

          break;
        }

        // Splits the operand into 10-byte shading records and hands them to setRgshd with 44 as
        // the first argument; TSET_SHDBEFORE and TSHDOUTER do the same with 22 and 0.
        case SprmOperation.TSET_BRC10:
        {
          ShadingDescriptor[] shds = getShd2K3Array(sprm.VarOperand);
          newTAP.setRgshd(44,shds);
          break;
        }

        // Bits 4-5 of the operand go to PcVert and bits 6-7 to PcHorz, each shifted down by
        // BitField. Example: 0x60 gives PcVert 2 and PcHorz 1.
        case SprmOperation.TVERTTEXT:
        {
          BitField cVert = new BitField(0x30);
          BitField cHorz = new BitField(0xc0);
          int iVal1 = sprm.Operand;
          int Vert = cVert.getValue(iVal1);
          int Horz = cHorz.getValue(iVal1);
          newTAP.PcHorz = (sbyte) Horz;
          newTAP.PcVert = (sbyte) Vert;
          break;
        }

        case SprmOperation.TDXAABS:
          newTAP.DxaAbs = sprm.Operand;
          break;

        case SprmOperation.TDYAABS:
          newTAP.DyaAbs = sprm.Operand;
          break;

        case SprmOperation.TSHDOUTER:
        {
          ShadingDescriptor[] shd = getShd2K3Array(sprm.VarOperand);
          newTAP.setRgshd(0,shd);
          break;
        }

        // Reads six consecutive 8-byte BorderCode2K3 records in the same side order as the 4-byte
        // form above.
        case SprmOperation.TBRC:
        {
          sbyte[] buf = sprm.VarOperand;
          int offset = 0;
          newTAP.setBrcTop(new BorderCode2K3(buf, offset));
          offset += 8;
          newTAP.setBrcLeft(new BorderCode2K3(buf, offset));
          offset += 8;
          newTAP.setBrcBottom(new BorderCode2K3(buf, offset));
          offset += 8;
          newTAP.setBrcRight(new BorderCode2K3(buf, offset));
          offset += 8;
          newTAP.setBrcHorizontal(new BorderCode2K3(buf, offset));
          offset += 8;
          newTAP.setBrcVertical(new BorderCode2K3(buf, offset));
          break;
        }

        // The low byte of the operand goes to FtsWidth and bits 8-23 go to WWidth. Example:
        // 0x00138803 gives FtsWidth 3 and WWidth 5000.
        case SprmOperation.TWIDTHABSOLUTE:
        {
          int iVal = sprm.Operand;
          int width = iVal & 0xFF;
          int type = (iVal & 0xFFFF00) >> 8;
          newTAP.FtsWidth = (sbyte)width;
          newTAP.WWidth = (short)type;
          break;
        }

        // Any nonzero operand sets FAutoFit to true, and zero sets it to false.
        case SprmOperation.TNOAUTOFIT:
          newTAP.FAutoFit = (!(sprm.Operand == 0));
          break;

        case SprmOperation.TSET_SHDBEFORE:
        {
          ShadingDescriptor[] shd = getShd2K3Array(sprm.VarOperand);
          newTAP.setRgshd(22,shd);
          break;
        }

        // Same split as TWIDTHABSOLUTE, stored in the Before fields; TWIDTHAFTER and TTABLEINDENT
        // use it for the After and Indent fields.
        case SprmOperation.TWIDTHBEFORE:
        {
          int iVal = sprm.Operand;
          int width = iVal & 0xFF;
          int type = (iVal & 0xFFFF00) >> 8;
          newTAP.FtsWidthBefore = (sbyte)width;
          newTAP.WWidthBefore = (short)type;
          break;
        }
        case SprmOperation.TWIDTHAFTER:
        {
          int iVal = sprm.Operand;
          int width = iVal & 0xFF;
          int type = (iVal & 0xFFFF00) >> 8;
          newTAP.FtsWidthAfter = (sbyte)width;
          newTAP.WWidthAfter = (short)type;
          break;
        }
        // The operand is a run of 4-byte little-endian colours, one per cell starting at cell 0,
        // applied to the top border; a trailing partial group is ignored, and colours past the
        // last cell are dropped. Example: a 10-byte operand gives 2 colours. TCLBRC, TCBBRC and
        // TCRBRC repeat this for the left, bottom and right borders.
        case SprmOperation.TSET_BRC:
        {
          int cellCount = 4;
          sbyte[] color = sprm.VarOperand;
          int bcount = color.Length / cellCount;
          TableCellDescriptor[] cellD = newTAP.Rgtc;
          for(int x=0;x<bcount;x++){
            if(x>=cellD.Length){
              break;
            }
               cellD[x].BrcTop.setColor( RalraRa.OfficeWriter.Shared.LittleEndian.getInt( color, cellCount * x ) );
          }
          break;
        }
        case SprmOperation.TCLBRC:
        {
          int cellCount = 4;
          sbyte[] color = sprm.VarOperand;
          int bcount = color.Length / cellCount;
          TableCellDescriptor[] cellD = newTAP.Rgtc;
          for(int x=0;x<bcount;x++){
            if(x>=cellD.Length){
              break;
            }
               cellD[x].BrcLeft.setColor( RalraRa.OfficeWriter.Shared.LittleEndian.getInt( color, cellCount * x ) );
          }
          break;
        }
        case SprmOperation.TCBBRC:
        {
          int cellCount = 4;
          sbyte[] color = sprm.VarOperand;
          int bcount = color.Length / cellCount;
          TableCellDescriptor[] cellD = newTAP.Rgtc;
          for(int x=0;x<bcount;x++){
            if(x>=cellD.Length){
              break;
            }
               cellD[x].BrcBottom.setColor( RalraRa.OfficeWriter.Shared.LittleEndian.getInt( color, cellCount * x ) );
          }
          break;
        }
        case SprmOperation.TCRBRC:
        {
          int cellCount = 4;
          sbyte[] color = sprm.VarOperand;
          int bcount = color.Length / cellCount;
          TableCellDescriptor[] cellD = newTAP.Rgtc;
          for(int x=0;x<bcount;x++){
            if(x>=cellD.Length){
              break;
            }
               cellD[x].BrcRight.setColor( RalraRa.OfficeWriter.Shared.LittleEndian.getInt( color, cellCount * x ) );
          }
          break;
        }
        // Inserts ctc cells, each dxaCol wide, at index itcFirst. The operand packs itcFirst in
        // byte 0, ctc in byte 1 and dxaCol in bytes 2-3. Both arrays grow by ctc; an index at or
        // past the end is clamped to ItcMac, so the cells are appended.
        case SprmOperation.TINSERT:
        {
          int iVal = sprm.Operand;
          int itcFirst = iVal & 0xFF;
          int ctc = (iVal & 0xFF00) >> 8;
          int dxaCol = (iVal >> 16) & 0xFFFF;

          short itcMac = newTAP.ItcMac;

          short[] newCenterArray = new short[itcMac + ctc + 1];
          TableCellDescriptor[] newTCArray = new TableCellDescriptor[itcMac + ctc];


          if (itcFirst >= itcMac)
          {
            itcFirst = itcMac;
            Array.Copy(newTAP.RgdxaCenter, 0, newCenterArray, 0, itcMac + 1);
            Array.Copy(newTAP.Rgtc, 0, newTCArray, 0, itcMac);
          }
          else
          {
            // Boundaries up to and including the left edge of cell itcFirst keep their place; the
            // rest, along with their descriptors, move ctc slots right to leave a gap.
            Array.Copy(newTAP.RgdxaCenter, 0, newCenterArray, 0, itcFirst + 1);
            Array.Copy(newTAP.RgdxaCenter, itcFirst + 1, newCenterArray, itcFirst + ctc + 1, itcMac - itcFirst);

            Array.Copy(newTAP.Rgtc, 0, newTCArray, 0, itcFirst);
            Array.Copy(newTAP.Rgtc, itcFirst, newTCArray, itcFirst + ctc, itcMac - itcFirst);
          }

          //Make new cells
          for (int i = itcFirst; i < itcFirst + ctc; i++)
          {
            // Each new cell gets an empty descriptor, and its right boundary is its left boundary
            // plus dxaCol.
            newTCArray[i] = new TableCellDescriptor();

            newCenterArray[i + 1] = (short) (newCenterArray[i] + dxaCol);
          }
          // The cells after the new ones move right by the width inserted
          for (int i = itcFirst + ctc + 1; i <= itcMac + ctc; i++)
            newCenterArray[i] = (short) (newCenterArray[i] + ctc * dxaCol);
          // Example: boundaries 0, 100, 200 with itcFirst 1, ctc 1 and dxaCol 50 become 0, 100,
          // 150, 250; with itcFirst 2 they become 0, 100, 200, 250.
          newTAP.ItcMac = (short) (itcMac + ctc);
          newTAP.RgdxaCenter = newCenterArray;
          newTAP.Rgtc = newTCArray;
          break;
        }

        // Operation 35 is handled like TDELETE. The operand packs itcFirst in byte 0, itcLim in
        // byte 1 and a width in bytes 2-3. Boundaries itcFirst+1 to itcLim are rebuilt as steps of
        // that width from the boundary before them.
        case SprmOperation.TDELETE:
        case 35:
        {
          int iVal = sprm.Operand;
          int itcFirst = iVal & 0xFF;
          int itcLim = (iVal & 0xFF00) >> 8;
          int deltaWidth = (iVal >> 16) & 0xFFFF;
          // Adjust widths
          short[] array = newTAP.RgdxaCenter;
          // adjustWidth = delta * n
          // Can Only adjust properly when deleting from the middle
          for (int i = itcFirst + 1; i <= itcLim && i < array.Length; i++)
          {
            array[i] = (short) (deltaWidth + array[i - 1]);
          }

          // Later boundaries shift by the width times the number of rebuilt steps. Example: 0,
          // 100, 200, 300 with itcFirst 0, itcLim 1 and width 40 become 0, 40, 240, 340.
          int adjustWidth = deltaWidth * (itcLim - itcFirst);
          for (int i = itcLim + 1; i < array.Length; i++)
          {
            array[i] = (short) (array[i] + adjustWidth);
          }

          break;
        }

        /* This TCell sprm modifies the width and border of one or more cells as specified
         * by idxFirst, idxLim.  sprmTCellLayout stores only one TC struct since all cells
         * in the range [idxFirst,idxLim) will use this same struct.
        */
        case SprmOperation.TSETBRC:
        {
          // The operand holds the first cell in byte 0, the limit in byte 1, side flags in byte 5
          // and a BorderCode2K3 read from byte 6.
          sbyte[] buf = sprm.VarOperand;
          BorderCode2K3 border = new BorderCode2K3(buf, 6);
          int idxFirst = buf[0];
          int idxLim = buf[1];

          sbyte applyWhere = buf[5];

          TableCellDescriptor[] rgtc = newTAP.Rgtc;
          // The range is clamped to [0, Rgtc.Length), so out-of-range indices in the operand are
          // ignored. Example: bytes of -1 and 9 on a 4-cell row cover cells 0 to 3.
          idxFirst = Math.Max(idxFirst, 0);
          idxLim = Math.Min(idxLim, rgtc.Length);

          // Each side flag set in byte 5 assigns the border to that side of every cell in the
          // range; 15 covers all four sides.
          if ((applyWhere & RIGHT) > 0)
          {
            for (int i = idxFirst; i < idxLim; i++) rgtc[i].BrcRight = border;
          }
          if ((applyWhere & BOTTOM) > 0)
          {
            for (int i = idxFirst; i < idxLim; i++) rgtc[i].BrcBottom = border;
          }
          if ((applyWhere & LEFT) > 0)
          {
            for (int i = idxFirst; i < idxLim; i++) rgtc[i].BrcLeft = border;
          }
          if ((applyWhere & TOP) > 0)
          {
            for (int i = idxFirst; i < idxLim; i++) rgtc[i].BrcTop = border;
          }

          break;
        }

        case SprmOperation.TCELLSPACING:
        {
          // Expanded sprmTTableCellSpacing ( 0xf661 )

          sbyte[] buf = sprm.VarOperand;
          // Layout shared with the padding and default cases: first cell, limit, side flags, the
          // fts byte, then a 16-bit value at byte 4.
          int firstTC = buf[0];
          int lastCT = buf[1];
          int spaceWhere = buf[2];
          sbyte fts = buf[3];
          short space = LittleEndian.getShort(buf, 4);

          TableCellDescriptor[] tcDesc = newTAP.Rgtc;

          // Cells from max(first, 0) up to but not including the limit are set, stopping at the
          // end of Rgtc; a limit not above the first changes nothing. Example: side flags 3 set
          // top and left on each cell.
          for (int i = Math.Max(firstTC, 0); i < lastCT && i < tcDesc.Length; i++)
          {
            if ((spaceWhere & TOP) != 0)
            {
              tcDesc[i].FtsCellSpacingTop = fts;
              tcDesc[i].WCellSpacingTop = space;
            }
            if ((spaceWhere & BOTTOM) != 0)
            {
              tcDesc[i].FtsCellSpacingBottom = fts;
              tcDesc[i].WCellSpacingBottom = space;
            }
            if ((spaceWhere & RIGHT) != 0)
            {
              tcDesc[i].FtsCellSpacingRight = fts;
              tcDesc[i].WCellSpacingRight = space;
            }
            if ((spaceWhere & LEFT) != 0)
            {
              tcDesc[i].FtsCellSpacingLeft = fts;
              tcDesc[i].WCellSpacingLeft = space;
            }
          }
          break;
        }

        case SprmOperation.TCELLPADDING:
        {
          // Expanded sprmTTableCellPadding (0xd662 )
          sbyte[] buf = sprm.VarOperand;

          // Same layout and range as TCELLSPACING, written to the padding fields instead.
          int firstTC = buf[0];
          int lastCT = buf[1];
          int spaceWhere = buf[2];
          sbyte fts = buf[3];
          short space = LittleEndian.getShort(buf, 4);

          TableCellDescriptor[] tcDesc = newTAP.Rgtc;

          for (int i = Math.Max(firstTC, 0); i < lastCT && i < tcDesc.Length; i++)
          {
            if ((spaceWhere & TOP) != 0)
            {
              tcDesc[i].FtsCellPaddingTop = fts;
              tcDesc[i].WCellPaddingTop = space;
            }
            if ((spaceWhere & BOTTOM) != 0)
            {
              tcDesc[i].FtsCellPaddingBottom = fts;
              tcDesc[i].WCellPaddingBottom = space;
            }
            if ((spaceWhere & RIGHT) != 0)
            {
              tcDesc[i].FtsCellPaddingRight = fts;
              tcDesc[i].WCellPaddingRight = space;
            }
            if ((spaceWhere & LEFT) != 0)
            {
              tcDesc[i].FtsCellPaddingLeft = fts;
              tcDesc[i].WCellPaddingLeft = space;
            }
          }
          break;
        }

        case SprmOperation.TCELLSPACINGDEFAULT:
        {
          // Expanded sprmTTableCellSpacingDefault ( 0xd663 )
          sbyte[] buf = sprm.VarOperand;
          // Bytes 0 and 1 are not read; the side flags choose which table-wide default spacing
          // fields receive the fts byte and the value.
          int spaceWhere = buf[2];
          sbyte fts = buf[3];
          short space = LittleEndian.getShort(buf, 4);

          if ((spaceWhere & TOP) != 0)
          {
            newTAP.FtsCellSpacingDefaultTop = fts;
            newTAP.WCellSpacingDefaultTop = space;
          }
          if ((spaceWhere & BOTTOM) != 0)
          {
            newTAP.FtsCellSpacingDefaultBottom= fts;
            newTAP.WCellSpacingDefaultBottom = space;
          }
          if ((spaceWhere & RIGHT) != 0)
          {
            newTAP.FtsCellSpacingDefaultRight = fts;
            newTAP.WCellSpacingDefaultRight = space;
          }
          if ((spaceWhere & LEFT) !=0 )
          {
            newTAP.FtsCellSpacingDefaultLeft = fts;
            newTAP.WCellSpacingDefaultLeft = space;
          }
          break;
        }

        case SprmOperation.TCELLPADDINGDEFAULT:
        {
          // Expanded sprmTTableCellPaddingDefault (0xd664 )
          sbyte[] buf = sprm.VarOperand;
          // Padding counterpart of the default spacing case, with the same byte layout.
          int spaceWhere = buf[2];
          sbyte fts = buf[3];
          short space = LittleEndian.getShort(buf, 4);

          if ((spaceWhere & TOP) != 0)
          {
            newTAP.FtsCellPaddingDefaultTop = fts;
            newTAP.WCellPaddingDefaultTop = space;
          }
          if ((spaceWhere & BOTTOM) != 0)
          {
            newTAP.FtsCellPaddingDefaultBottom = fts;
            newTAP.WCellPaddingDefaultBottom = space;
          }
          if ((spaceWhere & RIGHT) != 0)
          {
            newTAP.FtsCellPaddingDefaultRight = fts;
            newTAP.WCellPaddingDefaultRight = space;
          }
          if ((spaceWhere & LEFT) !=0 )
          {
            newTAP.FtsCellPaddingDefaultLeft = fts;
            newTAP.WCellPaddingDefaultLeft = space;
          }
          break;
        }

        case SprmOperation.TCELLWIDTH:
        {
          // The operand holds the first cell, the limit, the fts byte at 2 and a 16-bit width at
          // byte 3, one byte earlier than in the spacing layout; the range is clamped as in
          // TCELLSPACING.
          sbyte[] buf = sprm.VarOperand;
          int firstTC = buf[0];
          int lastCT = buf[1];
          sbyte fts = buf[2];
          short width = LittleEndian.getShort(buf, 3);

          TableCellDescriptor[] tcDesc = newTAP.Rgtc;

          for (int i = Math.Max(firstTC, 0); i < lastCT && i < tcDesc.Length; i++)
          {
            tcDesc[i].WWidth = width;
            tcDesc[i].setFtsWidth(fts);
          }

          break;
        }


        case SprmOperation.TCELLSPACINGEXT:
        {
          // Expanded sprmTTableCellFit3dgEtc ( 0xf665 )
          sbyte[] buf = sprm.VarOperand;
          int firstTC = buf[0];
          int lastCT = buf[1];
          int spaceWhere = buf[2];
          sbyte fts = buf[3];
          short space = LittleEndian.getShort(buf, 4);

          TableCellDescriptor[] tcDesc = newTAP.Rgtc;

          // Each pass writes the same table-level outer fields, so the cell range only decides
          // whether anything is written: when byte 1 is not above byte 0, the fields keep their
          // values.
          for (int i = firstTC; i < lastCT; i++)
          {
            if ((spaceWhere & TOP) != 0)
            {
              newTAP.FtsCellSpacingOuterTop = fts;
              newTAP.WCellSpacingOuterTop = space;
            }
            if ((spaceWhere & BOTTOM) != 0)
            {
              newTAP.FtsCellSpacingOuterBottom = fts;
              newTAP.WCellSpacingOuterBottom = space;
            }
            if ((spaceWhere & RIGHT) != 0)
            {
              newTAP.FtsCellSpacingOuterRight = fts;
              newTAP.WCellSpacingOuterRight = space;
            }
            if ((spaceWhere & LEFT) != 0)
            {
              newTAP.FtsCellSpacingOuterLeft = fts;
              newTAP.WCellSpacingOuterLeft = space;
            }
          }
          break;
        }


        case SprmOperation.TCELLPADDINGEXT:
        {
          sbyte[] buf = sprm.VarOperand;

          int firstTC = buf[0];
          int lastCT = buf[1];
          int spaceWhere = buf[2];
          sbyte fts = buf[3];
          short space = LittleEndian.getShort(buf, 4);

          TableCellDescriptor[] tcDesc = newTAP.Rgtc;

          // As above, the loop repeats the same table-level writes and only gates them on a
          // nonempty range.
          for (int i = firstTC; i < lastCT; i++)
          {
            if ((spaceWhere & TOP) != 0)
            {
              newTAP.FtsCellPaddingOuterTop = fts;
              newTAP.WCellPaddingOuterTop = space;
            }
            if ((spaceWhere & BOTTOM) != 0)
            {
              newTAP.FtsCellPaddingOuterBottom = fts;
              newTAP.WCellPaddingOuterBottom = space;
            }
            if ((spaceWhere & RIGHT) != 0)
            {
              newTAP.FtsCellPaddingOuterRight = fts;
              newTAP.WCellPaddingOuterRight = space;
            }
            if ((spaceWhere & LEFT) != 0 )
            {
              newTAP.FtsCellPaddingOuterLeft = fts;
              newTAP.WCellPaddingOuterLeft = space;
            }
          }
          break;
        }

        // Parses one shading record from the start of the operand into the table-level Shd.
        case SprmOperation.TSETSHD:
        {
          sbyte[] buf = sprm.VarOperand;
          newTAP.Shd = new ShadingDescriptor2K3(buf, 0);
          break;
        }
        case SprmOperation.TTABLEINDENT:
        {
          int iVal = sprm.Operand;
          int width = iVal & 0xFF;
          int type = (iVal & 0xFFFF00) >> 8;
          newTAP.FtsWidthIndent = (sbyte)width;
          newTAP.WWidthIndent = (short)type;
          break;
        }

        // Operation 98 carries one 4-byte group per cell that sets the border types of top, left,
        // bottom and right in that order; it stops when either the cells or the complete groups
        // run out.
        case 98:
        {
          sbyte[] buf = sprm.VarOperand;
          TableCellDescriptor[] tcDesc = newTAP.Rgtc;

          for (int i = 0; i < tcDesc.Length && i * 4 + 3 < buf.Length; i++)
          {
            tcDesc[i].BrcTop.BrcType = buf[i * 4];
            tcDesc[i].BrcLeft.BrcType = buf[i * 4 + 1];
            tcDesc[i].BrcBottom.BrcType = buf[i * 4 + 2];
            tcDesc[i].BrcRight.BrcType = buf[i * 4 + 3];
          }
          break;
        }


        // Unrecognised operations leave the cloned values unchanged.
        default:
          break;
      }
    }
    /// <summary>
    /// Cuts the buffer into 10-byte ShadingDescriptor2K3 records; a trailing partial record is
    /// dropped, so 25 bytes give 2 entries and fewer than 10 give an empty array.
    /// </summary>
    private static ShadingDescriptor[] getShd2K3Array(sbyte[] buf)
    {
      int count = 10;
      ShadingDescriptor[] shd = new ShadingDescriptor[buf.Length/count];
      for(int x=0;x<shd.Length;x++)
      {
        shd[x] = new ShadingDescriptor2K3(buf,x*count);
      }

      return shd;
    }
  }
}
