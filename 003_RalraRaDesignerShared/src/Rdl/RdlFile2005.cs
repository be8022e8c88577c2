/*
 * Marks a 2005-schema report, which IsSupported reports as unsupported, though loading and editing
 * still use base behavior.
 */
using System.Xml;

namespace RalraRa.DesignerShared.Rdl
{
   public class RdlFile2005 : RdlBaseFile
   {
      #region Constructors
      public RdlFile2005(string filename, XmlDocument document)
         : base(filename, document)
      {
      }
      #endregion

      public override RdlVersion Version
      {
         get
         {
            return RdlVersion.v2005;
         }
      }
   }
}
