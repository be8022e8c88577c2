namespace RalraRa.OfficeWriter.PowerPointWriter
{
    /// <summary>
    /// Options for one BindData call, made by PowerPointTemplate.CreateDataBindingProperties.
    /// </summary>
    public sealed class DataBindingProperties
    {
        internal DataBindingProperties()
        {
        }
    }
}
