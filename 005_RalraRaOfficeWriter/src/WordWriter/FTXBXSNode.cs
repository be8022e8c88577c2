namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A textbox story of the textbox plex (FTXBXS) and the text range it covers.</summary>
    internal sealed class FTXBXSNode : GenericPropertyNode
    {
        public FTXBXSNode(int start, int end, FileTextboxStory story) : base(start, end, (object) story)
        {
        }

        public FileTextboxStory FileTextboxStory
        {
            get { return (FileTextboxStory) _buf; }
        }

        public override sbyte[] Bytes
        {
            get { return FileTextboxStory.toByteArray(); }
        }
    }
}
