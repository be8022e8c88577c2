namespace RalraRa.OfficeWriter.WordWriter
{
   /**
    * This class is used when the the FORMATTED DISK PAGE construct is used with the
    * Paragraph Formatting information.  This class is a format entry, which really
    * isn't anything other than a file offset and a Group of modifiers.
    */
   internal sealed class ParagraphFormatEntry : FormatEntry
   {
      public const int BXSize = 12;

      private readonly sbyte[] m_BX;

      internal ParagraphFormatEntry(sbyte[] aSPRM, int aFC, sbyte[] aBX) : base(aSPRM, aFC)
      {
          this.m_BX = aBX;
      }

       /// <summary>
       /// Each run takes a 4-byte FC and a 13-byte group, plus a count byte and the SPRM, so a
       /// 6-byte SPRM costs 17+1+6=24.
       /// </summary>
       internal override int RunSize
       {
           get
           {
               if(SPRM != null)
                   return 17+1+SPRM.Length;
               return(4);
           }
       }

       internal sbyte[] BX
       {
           get
           {
               // A null BX is allowed here, but addFormatEntry copies from it when the SPRM is
               // set.
               if (m_BX == null)
                  return(null);

               if (m_BX.Length != ParagraphFormatEntry.BXSize)
                  throw new SAInternalException("0106: BX struct size should be 12!");
               return(m_BX);
           }
       }

      internal override int FC
      {
         set
         {
            base.FC = value;
         }
      }

       /// <summary>
       /// The clone shares the SPRM and BX arrays.
       /// </summary>
       internal override FormatEntry createCloneFromThis(int aCloneFCCorrection)
       {
           return new ParagraphFormatEntry(SPRM, FC + aCloneFCCorrection,
                                                       BX);
       }
   }
}
