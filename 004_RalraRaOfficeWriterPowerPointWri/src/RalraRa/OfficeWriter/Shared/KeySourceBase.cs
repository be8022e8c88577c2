namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A place a product key can be read from.
    /// </summary>
    internal interface IKeySource
    {
        string GetProductKey();
    }

    /// <summary>
    /// Base of the key sources: GetProductKey returns the key or throws LicenseKeyException.
    /// </summary>
    internal abstract class KeySourceBase
    {
        public abstract string GetProductKey();
    }
}
