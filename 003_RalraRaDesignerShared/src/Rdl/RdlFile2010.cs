/*
 * Marks a 2010-schema report and moves the report-items lookup, which Serialize uses to rebuild
 * placeholder items, into the report-section layout.
 */
using System.Xml;
using RalraRa.DesignerShared.Rdl;

namespace RalraRa.DesignerShared.Rdl
{
   public class RdlFile2010 : RdlBaseFile
   {
      public RdlFile2010(string filename, XmlDocument document)
         : base(filename, document)
      {
      }

      public override RdlVersion Version
      {
         get
         {
            return RdlVersion.v2010;
         }
      }

      /// <summary>
      /// Walks ReportSections, ReportSection, Body and ReportItems, creating any missing step. Only
      /// the first ReportSection is used.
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
