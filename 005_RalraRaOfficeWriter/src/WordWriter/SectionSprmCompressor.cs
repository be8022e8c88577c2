/*
 * Turns a SectionProperties into a grpprl, a byte array of sprms, and writes an entry only for a
 * property that differs from a freshly constructed SectionProperties. Each check calls
 * SprmUtils.addSprm with an opcode, an integer operand and an optional byte operand; addSprm
 * appends to the shared list and returns the size it adds. The running total and the list then go
 * to SprmUtils.getGrpprl. The order of the checks is the order of the sprms in the output. A
 * section equal to the defaults passes an empty list and a size of 0.
 */
using System;

using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    static class SectionSprmCompressor
    {
        public static sbyte[] compressSectionProperty( SectionProperties newSEP )
        {
            //compress the section properties into an array of bytes (sprms)

            int sprmSize = 0;
            // Holds the sprms in the order they are added, while sprmSize sums the sizes addSprm
            // returns for them.
            var grpprl = new System.Collections.ArrayList();

            //add the rsid to the first value
            if ( newSEP.Rsid != DEFAULT_SEP.Rsid )
                sprmSize += SprmUtils.addSprm( 28730, newSEP.Rsid, null, grpprl );

            // Integer properties pass their value as the integer operand, with no byte operand.
            if ( newSEP.CnsPgn != DEFAULT_SEP.CnsPgn )
                sprmSize += SprmUtils.addSprm( 12288, newSEP.CnsPgn, null, grpprl );

            if ( newSEP.IHeadingPgn != DEFAULT_SEP.IHeadingPgn )
                sprmSize += SprmUtils.addSprm( 12289, newSEP.IHeadingPgn, null, grpprl );
            // The arrays are compared by content after conversion to byte arrays, so an equal copy
            // of the default writes nothing. The value goes in the byte argument, with 0 as the
            // integer.
            if ( !SupportClass.ArraySupport.Equals( SupportClass.ToByteArray( newSEP.OlstAnm ), SupportClass.ToByteArray( DEFAULT_SEP.OlstAnm ) ) )
                sprmSize += SprmUtils.addSprm( -11774, 0, newSEP.OlstAnm, grpprl );

            // Flags are written as 1 or 0.
            if ( newSEP.FEvenlySpaced != DEFAULT_SEP.FEvenlySpaced )
                sprmSize += SprmUtils.addSprm( (short) 12293, newSEP.FEvenlySpaced ? 1 : 0, null, grpprl );

            if ( newSEP.FUnlocked != DEFAULT_SEP.FUnlocked )
                sprmSize += SprmUtils.addSprm( (short) 12294, newSEP.FUnlocked ? 1 : 0, null, grpprl );

            if ( newSEP.DmBinFirst != DEFAULT_SEP.DmBinFirst )
                sprmSize += SprmUtils.addSprm( 20487, newSEP.DmBinFirst, null, grpprl );

            if ( newSEP.DmBinOther != DEFAULT_SEP.DmBinOther )
                sprmSize += SprmUtils.addSprm( 20488, newSEP.DmBinOther, null, grpprl );

            if ( newSEP.Bkc != DEFAULT_SEP.Bkc )
                sprmSize += SprmUtils.addSprm( 12297, newSEP.Bkc, null, grpprl );

            if ( newSEP.FTitlePage != DEFAULT_SEP.FTitlePage )
                sprmSize += SprmUtils.addSprm( (short) 12298, newSEP.FTitlePage ? 1 : 0, null, grpprl );

            // A change to the count, the widths or the spacings rewrites the whole column set:
            // CcolM1 first, then the per-column sprms.
            if ( newSEP.CcolM1 != DEFAULT_SEP.CcolM1 || newSEP.ColumnWidths != DEFAULT_SEP.ColumnWidths ||
                 newSEP.ColumnSpacings != DEFAULT_SEP.ColumnSpacings )
            {
                sprmSize += SprmUtils.addSprm( 20491, newSEP.CcolM1, null, grpprl );
                // CcolM1 is the column count minus one. With CcolM1 = 2, count is 3, the loop
                // handles columns 0 and 1, and column 2 is handled after it.
                int count = newSEP.CcolM1 + 1;
                for ( int i = 0; i < count - 1; i++ )
                {
                    int width = newSEP.getColumnWidth( i );
                    int spacing = newSEP.getColumnSpacing( i );
                    // Zero widths and spacings are skipped. A nonzero value is shifted up one byte
                    // with the column index in the low byte, so width 1440 for column 1 gives
                    // (1440 << 8) | 1 = 368641.
                    if ( width != 0 )
                    {
                        width = ( width << 8 ) | i;
                        sprmSize += SprmUtils.addSprm( -3581, width, null, grpprl );
                    }
                    if ( spacing != 0 )
                    {
                        spacing = ( spacing << 8 ) | i;
                        sprmSize += SprmUtils.addSprm( -3580, spacing, null, grpprl );
                    }
                }
                // The last column gets a width sprm only, with no spacing.
                int last = newSEP.getColumnWidth( count - 1 );
                if ( last != 0 )
                {
                    last = ( last << 8 ) | ( count - 1 );
                    sprmSize += SprmUtils.addSprm( -3581, last, null, grpprl );
                }
            }
            // DxaColumns is checked on its own, apart from the column block above.
            if ( newSEP.DxaColumns != DEFAULT_SEP.DxaColumns )
                sprmSize += SprmUtils.addSprm( -28660, newSEP.DxaColumns, null, grpprl );

            if ( newSEP.FAutoPgn != DEFAULT_SEP.FAutoPgn )
                sprmSize += SprmUtils.addSprm( (short) 12301, newSEP.FAutoPgn ? 1 : 0, null, grpprl );

            if ( newSEP.NfcPgn != DEFAULT_SEP.NfcPgn )
                sprmSize += SprmUtils.addSprm( 12302, newSEP.NfcPgn, null, grpprl );

            if ( newSEP.DyaPgn != DEFAULT_SEP.DyaPgn )
                sprmSize += SprmUtils.addSprm( -20465, newSEP.DyaPgn, null, grpprl );

            if ( newSEP.DxaPgn != DEFAULT_SEP.DxaPgn )
                sprmSize += SprmUtils.addSprm( -20464, newSEP.DxaPgn, null, grpprl );

            if ( newSEP.FPgnRestart != DEFAULT_SEP.FPgnRestart )
                sprmSize += SprmUtils.addSprm( (short) 12305, newSEP.FPgnRestart ? 1 : 0, null, grpprl );

            if ( newSEP.FEndNote != DEFAULT_SEP.FEndNote )
                sprmSize += SprmUtils.addSprm( (short) 12306, newSEP.FEndNote ? 1 : 0, null, grpprl );

            if ( newSEP.Lnc != DEFAULT_SEP.Lnc )
                sprmSize += SprmUtils.addSprm( 12307, newSEP.Lnc, null, grpprl );

            if ( newSEP.GrpfIhdt != DEFAULT_SEP.GrpfIhdt )
                sprmSize += SprmUtils.addSprm( 12308, newSEP.GrpfIhdt, null, grpprl );

            if ( newSEP.NLnnMod != DEFAULT_SEP.NLnnMod )
                sprmSize += SprmUtils.addSprm( 20501, newSEP.NLnnMod, null, grpprl );

            if ( newSEP.DxaLnn != DEFAULT_SEP.DxaLnn )
                sprmSize += SprmUtils.addSprm( -28650, newSEP.DxaLnn, null, grpprl );

            if ( newSEP.DyaHeaderTop != DEFAULT_SEP.DyaHeaderTop )
                sprmSize += SprmUtils.addSprm( -20457, newSEP.DyaHeaderTop, null, grpprl );

            if ( newSEP.DyaHeaderBottom != DEFAULT_SEP.DyaHeaderBottom )
                sprmSize += SprmUtils.addSprm( -20456, newSEP.DyaHeaderBottom, null, grpprl );

            if ( newSEP.FLBetween != DEFAULT_SEP.FLBetween )
                sprmSize += SprmUtils.addSprm( (short) 12313, newSEP.FLBetween ? 1 : 0, null, grpprl );

            if ( newSEP.Vjc != DEFAULT_SEP.Vjc )
                sprmSize += SprmUtils.addSprm( 12314, newSEP.Vjc, null, grpprl );

            if ( newSEP.LnnMin != DEFAULT_SEP.LnnMin )
                sprmSize += SprmUtils.addSprm( 20507, newSEP.LnnMin, null, grpprl );

            if ( newSEP.PgnStart != DEFAULT_SEP.PgnStart )
                sprmSize += SprmUtils.addSprm( 20508, newSEP.PgnStart, null, grpprl );

            if ( newSEP.DmOrientPage != DEFAULT_SEP.DmOrientPage )
                sprmSize += SprmUtils.addSprm( 12317, newSEP.DmOrientPage, null, grpprl );

            if ( newSEP.DmOrientFirst != DEFAULT_SEP.DmOrientFirst )
                sprmSize += SprmUtils.addSprm( 0, /* this has no official name yet */newSEP.DmOrientFirst, null, grpprl );

            if ( newSEP.XaPage != DEFAULT_SEP.XaPage )
                sprmSize += SprmUtils.addSprm( -20449, newSEP.XaPage, null, grpprl );

            if ( newSEP.YaPage != DEFAULT_SEP.YaPage )
                sprmSize += SprmUtils.addSprm( -20448, newSEP.YaPage, null, grpprl );

            if ( newSEP.DxaLeft != DEFAULT_SEP.DxaLeft )
                sprmSize += SprmUtils.addSprm( -20447, newSEP.DxaLeft, null, grpprl );

            if ( newSEP.DxaRight != DEFAULT_SEP.DxaRight )
                sprmSize += SprmUtils.addSprm( -20446, newSEP.DxaRight, null, grpprl );

            if ( newSEP.DyaTop != DEFAULT_SEP.DyaTop )
                sprmSize += SprmUtils.addSprm( -28637, newSEP.DyaTop, null, grpprl );

            if ( newSEP.DyaBottom != DEFAULT_SEP.DyaBottom )
                sprmSize += SprmUtils.addSprm( -28636, newSEP.DyaBottom, null, grpprl );

            if ( newSEP.DzaGutter != DEFAULT_SEP.DzaGutter )
                sprmSize += SprmUtils.addSprm( -20443, newSEP.DzaGutter, null, grpprl );

            if ( newSEP.DmPaperReq != DEFAULT_SEP.DmPaperReq )
                sprmSize += SprmUtils.addSprm( 20518, newSEP.DmPaperReq, null, grpprl );

            // A change to any of the three revision-mark fields writes all three together as one
            // 7-byte operand.
            if ( newSEP.FPropRMark != DEFAULT_SEP.FPropRMark ||
                 newSEP.IbstPropRMark != DEFAULT_SEP.IbstPropRMark ||
                 !newSEP.DttmPropRMark.Equals( DEFAULT_SEP.DttmPropRMark ) )
            {
                // Byte 0 is the flag and bytes 1 and 2 hold the little-endian IbstPropRMark.
                // DttmPropRMark is serialized from byte 3 into the rest.
                var prmBuffer = new sbyte[7];

                prmBuffer[0] = (sbyte) ( newSEP.FPropRMark ? 1 : 0 );

                int index = 1;
                // The cast to short keeps only the low 16 bits of IbstPropRMark.
                LittleEndian.putShort( prmBuffer, index, (short) newSEP.IbstPropRMark );
                index += 2;

                newSEP.DttmPropRMark.serialize( prmBuffer, index );

                sprmSize += SprmUtils.addSprm( -11737, -1, prmBuffer, grpprl );
            }
            // Each changed border writes two sprms. The first takes as its integer operand the
            // toByteArray97 bytes read as a little-endian int; the second carries the
            // toByteArray2K3 bytes.
            BorderCode temp = newSEP.BrcTop;
            if ( !temp.Equals( DEFAULT_SEP.BrcTop ) )
            {
                sprmSize += SprmUtils.addSprm( 28715,
                                               LittleEndian.getInt( temp.toByteArray97() ),
                                               null,
                                               grpprl );
                sprmSize += SprmUtils.addSprm( -11724, 0, temp.toByteArray2K3(), grpprl );
            }
            temp = newSEP.BrcLeft;
            if ( !newSEP.BrcLeft.Equals( DEFAULT_SEP.BrcLeft ) )
            {
                sprmSize += SprmUtils.addSprm( 28716,
                                               LittleEndian.getInt( temp.toByteArray97() ),
                                               null,
                                               grpprl );
                sprmSize += SprmUtils.addSprm( -11723, 0, temp.toByteArray2K3(), grpprl );
            }
            temp = newSEP.BrcBottom;
            if ( !newSEP.BrcBottom.Equals( DEFAULT_SEP.BrcBottom ) )
            {
                sprmSize += SprmUtils.addSprm( 28717,
                                               LittleEndian.getInt( temp.toByteArray97() ),
                                               null,
                                               grpprl );
                sprmSize += SprmUtils.addSprm( -11722, 0, temp.toByteArray2K3(), grpprl );
            }
            temp = newSEP.BrcRight;
            if ( !newSEP.BrcRight.Equals( DEFAULT_SEP.BrcRight ) )
            {
                sprmSize += SprmUtils.addSprm( 28718,
                                               LittleEndian.getInt( temp.toByteArray97() ),
                                               null,
                                               grpprl );
                sprmSize += SprmUtils.addSprm( -11721, 0, temp.toByteArray2K3(), grpprl );
            }
            if ( newSEP.PgbProp != DEFAULT_SEP.PgbProp )
                sprmSize += SprmUtils.addSprm( 21039, newSEP.PgbProp, null, grpprl );

            if ( newSEP.DxtCharSpace != DEFAULT_SEP.DxtCharSpace )
                sprmSize += SprmUtils.addSprm( 28720, newSEP.DxtCharSpace, null, grpprl );

            if ( newSEP.DyaLinePitch != DEFAULT_SEP.DyaLinePitch )
                sprmSize += SprmUtils.addSprm( -28623, newSEP.DyaLinePitch, null, grpprl );

            if ( newSEP.Clm != DEFAULT_SEP.Clm )
                sprmSize += SprmUtils.addSprm( 20530, newSEP.Clm, null, grpprl );

            if ( newSEP.WTextFlow != DEFAULT_SEP.WTextFlow )
                sprmSize += SprmUtils.addSprm( 20531, newSEP.WTextFlow, null, grpprl );

            // getGrpprl turns the collected sprms and their total size into the returned bytes.
            return SprmUtils.getGrpprl( grpprl, sprmSize );
        }

        /// <summary>
        /// Baseline for every comparison above. It is created once, when the class is first used,
        /// so the defaults are whatever a new SectionProperties holds.
        /// </summary>
        private static readonly SectionProperties DEFAULT_SEP = new SectionProperties();
    }
}
