using System;

namespace RalraRa.OfficeWriter.WordWriter
{
   /**
    * This class is used when the the FORMATTED DISK PAGE construct is used with the
    * Character Formatting information.  This class is a format entry, which really
    * isn't anything other than a file offset and a Group of modifiers.
    */
   internal class CharacterFormatEntry : FormatEntry
   {
      internal CharacterFormatEntry(sbyte[] aSPRM, int aFC) : base(aSPRM, aFC)
      {
      }

       /// <summary>
       /// A run with SPRM data takes a 4-byte FC, a 1-byte offset and a count byte plus the SPRM
       /// bytes, so a 3-byte SPRM costs 4+1+3=8. The closing FC only takes 4.
       /// </summary>
       internal override int RunSize
       {
           get
           {
               if(SPRM != null)
                   return 4+1+SPRM.Length;
               return(4);
           }
       }

      public override string ToString()
      {
         string retval = "FC: ";
         retval += Convert.ToString(FC);
         retval += " run size: ";
         retval += RunSize;
         retval += " SPRM:\n";

         sbyte[] cSPRM = SPRM;
         if (cSPRM != null)
         {
            for (int i=0; i < cSPRM.Length; i++)
            {
              retval += " 0x";
              retval += Convert.ToString((short) (cSPRM[i]), 16);
            }
         }

         return(retval);
      }

       /// <summary>
       /// The clone shares this entry's SPRM array, and only its FC is shifted.
       /// </summary>
       internal override FormatEntry createCloneFromThis(int aCloneFCCorrection)
       {
           return new CharacterFormatEntry(SPRM, FC + aCloneFCCorrection);
       }

   }
}
