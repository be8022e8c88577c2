namespace RalraRa.DesignerShared.Rdl
{
    /// <summary>
    /// A report definition file of any supported schema.
    /// </summary>
    public interface IRdlFile
    {
        RdlVersion Version { get; }

        string FilePath { get; set; }

        byte[] Bytes { get; }

        void Save(string filename);
    }
}
