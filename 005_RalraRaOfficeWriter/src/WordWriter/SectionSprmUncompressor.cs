/*
 * Builds section formatting properties from a run of property operations (sprms) held in a byte
 * array. uncompressSEP starts from a default SectionProperties and passes each operation from
 * SprmIterator, in order, to unCompressSEPOperation. That method picks the property by operation
 * number and stores the operand in one of three ways: narrowed by a cast, passed through getFlag,
 * or parsed from raw bytes. Because operations are applied in sequence, a later one for the same
 * property overwrites an earlier one.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    using System;

    using LittleEndian	= RalraRa.OfficeWriter.Shared.LittleEndian;
    using SprmOperation = RalraRa.OfficeWriter.Shared.SprmOperation;
    using SprmIterator = RalraRa.OfficeWriter.Shared.SprmIterator;
    using SupportClass	= RalraRa.OfficeWriter.Shared.SupportClass;

	/// <summary>  Extracts the formatting properties for a range or section in a document.</summary>
	internal class SectionSprmUncompressor:SprmUncompressor
	{
		/// <summary>
		/// Reading starts at offset in grpprl and stops when the iterator has no more operations;
		/// an empty run returns the defaults unchanged.
		/// </summary>
		public static SectionProperties uncompressSEP(sbyte[] grpprl, int offset)
		{
			//Create a default section properties, we'll set exceptions
			// on top of that
			SectionProperties newSEP = new SectionProperties();

			SprmIterator it = new SprmIterator(grpprl, offset);
			while (it.hasNext())
			{
				SprmOperation sprm = it.next();
				unCompressSEPOperation(newSEP, sprm);				
			}
			return newSEP;
		}
		
		/// <summary>
		/// Changes newSEP for one operation; numbers that have no case leave it as it was.
		/// </summary>
		internal static void  unCompressSEPOperation(SectionProperties newSEP, SprmOperation sprm)
		{
			int sprmOp = sprm.Operation;
			
			switch (sprm.Operation)
			{
				
				case 0: 
					// The sbyte and short casts here and below keep only the low 8 or 16 bits of
					// the operand.
					newSEP.CnsPgn = (sbyte) sprm.Operand;
					break;
				
				
				case 1: 
					newSEP.IHeadingPgn = (sbyte) sprm.Operand;
					break;
				
				
				case 2:  {
					// Copies the bytes at GrpprlOffset, three fewer than size(), into a new array,
					// so the properties do not share the grpprl buffer.
					sbyte[] olstAnm = new sbyte[sprm.size() - 3];
					Array.Copy(sprm.Grpprl, sprm.GrpprlOffset, olstAnm, 0, olstAnm.Length);
					newSEP.OlstAnm = olstAnm;
					break;
				}
				
				
				case 3:  {
					// The operand packs two values: the low 8 bits go to the first argument and
					// bits 8 to 23 go to the second. The unsigned shift followed by the mask keeps
					// sign bits out. Example: operand 0x1234 gives 0x34 (52) and 0x12 (18).
					int col_num = sprm.Operand;
					int width = col_num & 255;
					col_num = (((int) ((uint) col_num >> 8)) & 0xffff);
					newSEP.setColumnWidth(width, col_num); 
					break;
				}
				
				
				case 4:  {
					// Same packing as case 3, passed to setColumnSpacing.
					int col_num = sprm.Operand;
					int width = col_num & 255;
					col_num = (((int) ((uint) col_num >> 8)) & 0xffff);
					newSEP.setColumnSpacing(width, col_num);
					break;
				}
				
				
				case 5: 
					// Flag operations pass the whole operand to the base class's getFlag rather
					// than casting it.
					newSEP.FEvenlySpaced = getFlag(sprm.Operand);
					break;
				
				
				case 6: 
					newSEP.FUnlocked = getFlag(sprm.Operand);
					break;
				
				
				case 7: 
					newSEP.DmBinFirst = (short) sprm.Operand;
					break;
				
				
				case 8: 
					newSEP.DmBinOther = (short) sprm.Operand;
					break;
				
				
				case 9: 
					newSEP.Bkc = (sbyte) sprm.Operand;
					break;
				
				
				case 10: 
					newSEP.FTitlePage = getFlag(sprm.Operand);
					break;
				
				case 11: 
					newSEP.CcolM1 = (short) sprm.Operand;
					break;
				
				
				case 12: 
					newSEP.DxaColumns = sprm.Operand;
					break;
				
				
				case 13: 
					newSEP.FAutoPgn = getFlag(sprm.Operand);
					break;
				
				
				case 14: 
					newSEP.NfcPgn = (sbyte) sprm.Operand;
					break;
				
				
				case 15: 
					newSEP.DyaPgn = (short) sprm.Operand;
					break;
				
				
				case 16: 
					newSEP.DxaPgn = (short) sprm.Operand;
					break;
				
				
				case 17: 
					newSEP.FPgnRestart = getFlag(sprm.Operand);
					break;
				
				
				case 18: 
					newSEP.FEndNote = getFlag(sprm.Operand);
					break;
				
				
				case 19: 
					newSEP.Lnc = (sbyte) sprm.Operand;
					break;
				
				
				case 20: 
					newSEP.GrpfIhdt = (sbyte) sprm.Operand;
					break;
				
				
				case 21: 
					newSEP.NLnnMod = (short) sprm.Operand;
					break;
				
				
				case 22: 
					newSEP.DxaLnn = sprm.Operand;
					break;
				
				
				case 23: 
					newSEP.DyaHeaderTop = sprm.Operand;
					break;
				
				
				case 24: 
					newSEP.DyaHeaderBottom = sprm.Operand;
					break;
				
				
				case 25: 
					newSEP.FLBetween = getFlag(sprm.Operand);
					break;
				
				
				case 26: 
					newSEP.Vjc = (sbyte) sprm.Operand;
					break;
				
				
				case 27: 
					newSEP.LnnMin = (short) sprm.Operand;
					break;
				
				
				case 28: 
					newSEP.PgnStart = (short) sprm.Operand;
					break;
				
				
				case 29: 
					newSEP.DmOrientPage = (sbyte) sprm.Operand;
					break;
					
				// Operations 30, 56 and 68 are matched but change nothing.
				case 30: 
					break;
				
				case 31: 
					newSEP.XaPage = sprm.Operand;
					break;
				
				
				case 32: 
					newSEP.YaPage = sprm.Operand;
					break;
				
				
				case 33: 
					newSEP.DxaLeft = sprm.Operand;
					break;
				
				
				case 34: 
					newSEP.DxaRight = sprm.Operand;
					break;
				
				
				case 35: 
					newSEP.DyaTop = sprm.Operand;
					break;
				
				
				case 36: 
					newSEP.DyaBottom = sprm.Operand;
					break;
				
				
				case 37: 
					newSEP.DzaGutter = sprm.Operand;
					break;
				
				
				case 38: 
					newSEP.DmPaperReq = (short) sprm.Operand;
					break;
				
				
				case 39: 
					// byte - Boolean 
					// 2 bytes - Index into sttbRMark indicating the author of the change
					// 4 bytes - DTTM value indicating the time when this change was made
					try
					{
						// Fields are set one at a time, so if a later read throws, the earlier
						// fields keep their new values. The exception is written to standard
						// error, and the caller then continues with the next operation.
						sbyte[] operands = (sbyte[]) sprm.VarOperand;
						newSEP.FPropRMark = getFlag(operands[0]);
						newSEP.IbstPropRMark = LittleEndian.getShort(operands, 1);
						newSEP.DttmPropRMark = new POIDateAndTime(operands, 3);
					}
					catch (System.Exception ex)
					{
						SupportClass.WriteStackTrace(ex, Console.Error);
					}
					break;
				
				
				case 40: 
					newSEP.FBidi = getFlag(sprm.Operand);
					break;
				
				
				case 41: 
					newSEP.FFacingCol = getFlag(sprm.Operand);
					break;
				
				
				case 42: 
					newSEP.FRTLGutter = getFlag(sprm.Operand);
					break;
				
				
				case 43:  {
					// Cases 43 to 46 read a BorderCode97 directly from grpprl at GrpprlOffset,
					// while cases 52 to 55 read a BorderCode2K3 from VarOperand at index 0. Both
					// groups set the same four border fields, so whichever operation comes later
					// wins.
					newSEP.BrcTop = new BorderCode97(sprm.Grpprl, sprm.GrpprlOffset);
					break;
				}
				
				
				case 44:  {
					newSEP.BrcLeft = new BorderCode97(sprm.Grpprl, sprm.GrpprlOffset);
					break;
				}
				
				
				case 45:  {
					newSEP.BrcBottom = new BorderCode97(sprm.Grpprl, sprm.GrpprlOffset);
					break;
				}
				
				
				case 46:  {
					newSEP.BrcRight = new BorderCode97(sprm.Grpprl, sprm.GrpprlOffset);
					break;
				}
				
				
				case 47:  {
					newSEP.PgbProp = (int) sprm.Operand;
					break;
				}
				
				
				case 48:  {
					newSEP.DxtCharSpace = (int) sprm.Operand;
					break;
				}
				
				
				case 49:  {
					newSEP.DyaLinePitch = (int) sprm.Operand;
					break;
				}
				
				
				case 50:  {
					newSEP.Clm = (int) sprm.Operand;
					break;
				}
				
				
				case 51:  {
					newSEP.WTextFlow = (short) sprm.Operand;
					break;
				}
				
				
				case 52:  {
					BorderCode brcTop = new BorderCode2K3(sprm.VarOperand, 0);
					newSEP.BrcTop = brcTop;
					break;
				}
				
				
				case 53:  {
					BorderCode brcLeft = new BorderCode2K3(sprm.VarOperand, 0);
					newSEP.BrcLeft = brcLeft;
					break;
				}
				
				
				case 54:  {
					BorderCode brcBottom = new BorderCode2K3(sprm.VarOperand, 0);
					newSEP.BrcBottom = brcBottom;
					break;
				}
				
				
				case 55:  {
					BorderCode brcRight = new BorderCode2K3(sprm.VarOperand, 0);
					newSEP.BrcRight = brcRight;
					break;
				}
				
				case 56: 
					break;
					
				case 57: 
					newSEP.FHasOldProps = SprmUncompressor.getFlag(sprm.Operand);
					break;
				
				
				case 58: 
					newSEP.Rsid = (int) sprm.Operand;
					break;
				
				
				case 59: 
					newSEP.Fpc = (sbyte) sprm.Operand;
					break;
				
				case 60: 
					newSEP.RncFtn = (sbyte) sprm.Operand;
					break;
				
				
				case 61: 
					newSEP.Epc = (sbyte) sprm.Operand;
					break;
				
				
				case 62: 
					newSEP.RncEdn = (sbyte) sprm.Operand;
					break;
				
				
				case 63: 
					newSEP.NFtn = (sbyte) sprm.Operand;
					break;
				
				
				case 64: 
					newSEP.NfcFtnRef = (sbyte) sprm.Operand;
					break;
				
				
				case 65: 
					newSEP.NEdn = (sbyte) sprm.Operand;
					break;
				
				
				case 66: 
					newSEP.NfcEdnRef = (sbyte) sprm.Operand;
					break;
				
				
				case 67: 
					// byte - Boolean 
					// 2 bytes - Index into sttbRMark indicating the author of the change
					// 4 bytes - DTTM value indicating the time when this change was made
					try
					{
						// Same layout, fields and error handling as case 39, so the later of the
						// two operations decides the values.
						sbyte[] operands = (sbyte[]) sprm.VarOperand;
						newSEP.FPropRMark = getFlag(operands[0]);
						newSEP.IbstPropRMark = LittleEndian.getShort(operands, 1);
						newSEP.DttmPropRMark = new POIDateAndTime(operands, 3);
					}
					catch (System.Exception ex)
					{
						SupportClass.WriteStackTrace(ex, Console.Error);
					}
					break;
				
				
				case 68: 
					break;
				
				default:  {
					break;
				}
				
			}
		}//End of unCompressSEPOperation function
	}
}
