/*
 * Wraps a DataImportPropertiesModel that internal code passes in, and hands the same model back
 * only to code in this assembly.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Options of importData.</summary>
    public class DataImportProperties
    {
        private readonly DataImportPropertiesModel mModel;
        internal DataImportProperties(DataImportPropertiesModel aModel)
        {
            mModel = aModel;
        }
        internal DataImportPropertiesModel Model
        {
            get { return mModel; }
        }
    }
}
