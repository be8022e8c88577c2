using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
	/// This class implements the Small Document Block list, wrapping
	/// those blocks
	/// </summary>
	internal sealed class SmallDocumentBlockList
	    : BlockListImpl
	{
        /// <summary>
        /// create a list out of the blocks' data
        /// </summary>
	    /// <param name="blocks">the raw data from the blocks</param>
        public SmallDocumentBlockList(List<SmallDocumentBlock> blocks) 
	    {
            // ToArray copies the list, so later changes to the passed list do not reach these
            // blocks.
            Blocks = blocks.ToArray();
        }
	}
}
