/*
 * Holds a starter report definition in the 2008/01 RDL schema, with empty report items, data
 * sources and data sets.
 */
namespace RalraRa.DesignerShared
{
    public static class RdlTemplate
    {
        /// <summary>
        /// Fixes body height at 0.79in, report width at 23in and every page margin at 1in.
        /// </summary>
        public static string Xml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Report xmlns=""http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition"" xmlns:rd=""http://schemas.microsoft.com/SQLServer/reporting/reportdesigner"">
  <Body>
    <ReportItems>
    </ReportItems>
    <Height>0.79in</Height>
    <Style/>
  </Body>
  <Width>23in</Width>
  <Page>
    <LeftMargin>1in</LeftMargin>
    <RightMargin>1in</RightMargin>
    <TopMargin>1in</TopMargin>
    <BottomMargin>1in</BottomMargin>
    <Style/>
  </Page>
  <DataSources>

  </DataSources>
  <DataSets>

  </DataSets>
  <Description></Description>
  <CustomProperties></CustomProperties>
</Report>";
    }
}
