/*
 * Marks a 2016-schema report and, like the 2010 schema, finds report items inside the
 * report-section layout instead of a root Body.
 */
using System.Xml;
using RalraRa.DesignerShared.Rdl;

namespace RalraRa.DesignerShared.Rdl
{
   public class RdlFile2016 : RdlBaseFile
   {
      public RdlFile2016(string filename, XmlDocument document)
         : base(filename, document)
      {
      }

      public override RdlVersion Version
      {
         get
         {
            return RdlVersion.v2016;
         }
      }

      /// <summary>
      /// GetOrCreateChildNode returns the first match at each level, so placeholders always land in
      /// the first ReportSection's ReportItems.
      /// </summary>
      protected override XmlNode GetReportItems()
      {
        var reportSectionsNode = this.GetOrCreateChildNode(RdlXmlDocument.DocumentElement, XmlTags.Tags.ReportSections);
        var reportSectionNode = this.GetOrCreateChildNode(reportSectionsNode, XmlTags.Tags.ReportSection);
        var bodyNode = this.GetOrCreateChildNode(reportSectionNode, XmlTags.Tags.Body);
        return this.GetOrCreateChildNode(bodyNode, XmlTags.Tags.ReportItems);
      }

   }
}
