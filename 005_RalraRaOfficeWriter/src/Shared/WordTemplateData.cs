using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Everything bound to a template before it is processed: the named data sources and the
    /// repeat blocks.
    /// </summary>
    internal sealed class WordTemplateData
    {
        private readonly DataSourceStorage mDataSource = new DataSourceStorage();
        private readonly RepeatBlocksStorage mRangeStorage = new RepeatBlocksStorage();

        public DataSourceStorage DataSource
        {
            get { return mDataSource; }
        }

        public RepeatBlocksStorage RangeStorage
        {
            get { return mRangeStorage; }
        }

        public void setDataSource(string aName, DataSource aDataSource)
        {
            mDataSource.add(aName, aDataSource);
        }

        /// <summary>Repeats the bookmark once per row of the source, at most aMaxRepetitions times (-1: no limit).</summary>
        public void addRepetitionBlock(string aBookmark, int aMaxRepetitions, DataSource aDataSource)
        {
            mRangeStorage.addRange(aBookmark, aMaxRepetitions, aDataSource);
        }
    }
}
