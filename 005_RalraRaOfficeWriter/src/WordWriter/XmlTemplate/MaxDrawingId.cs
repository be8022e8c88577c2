/*
 * Passes the id attribute of each wp:docPr element start the reader is on to the inherited string
 * Update.
 */
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	sealed class MaxDrawingId : MaxId
	{
		public void Update(XmlPreProcessingReader reader)
		{
			if (reader.NodeType == XmlNodeType.Element
			    && reader.Name == "wp:docPr")
			{
				string strId = reader["id"];

				Update(strId);
			}
		}
	}
}
