/*
 * Marks a 2008-schema report, which is supported and keeps placeholder items under the root Body
 * element.
 */
using System.Xml;

namespace RalraRa.DesignerShared.Rdl
{
   public class RdlFile2008 : RdlBaseFile
   {
      #region Constructors
      public RdlFile2008(string filename, XmlDocument document)
         : base(filename, document)
      {
      }
      #endregion

      public override RdlVersion Version
      {
         get
         {
            return RdlVersion.v2008;
         }
      }
   }
}
