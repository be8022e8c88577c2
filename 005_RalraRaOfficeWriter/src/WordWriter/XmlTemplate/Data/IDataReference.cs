namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
    /// <summary>
    /// A reference to a column of a data source.
    /// </summary>
    interface IDataReference : IDataSourceReference, IDataColumnReference
    {
    }
}
