namespace RalraRa.DesignerShared.Rdl
{
    /// <summary>
    /// The report definition schemas, by the year in their namespace.
    /// </summary>
    public enum RdlVersion
    {
        Unknown,
        v2003,
        v2005,
        v2008,
        v2010,
        v2016
    }
}
