using System.Globalization;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Options of one template merge, handed from the WordTemplate to the markers and formatters.
    /// </summary>
    internal class WordWriterPropertyBag
    {
        private CultureInfo mCultureInfo = CultureInfo.CurrentCulture;
        private char mDataSourceSeparator = '.';

        /// <summary>Keep merge fields as fields (with the merged value as their result).</summary>
        public bool PreserveFields { get; set; }

        /// <summary>Evaluate IF fields with the merged values.</summary>
        public bool UpdateIfFields { get; set; }

        /// <summary>Replace evaluated IF fields by their result text.</summary>
        public bool UnlinkIfFields { get; set; }

        /// <summary>Let NEXT fields advance the data source to its next row.</summary>
        public bool EnableNextFields { get; set; }

        /// <summary>Culture of number and date formats: the current culture.</summary>
        public CultureInfo CultureInfo
        {
            get { return mCultureInfo; }
        }

        /// <summary>Separator between data source and field name in a marker: '.'.</summary>
        public char DataSourceSeparator
        {
            get { return mDataSourceSeparator; }
        }

        /// <summary>The validated licence key of the template that owns this bag.</summary>
        public LicenseKey LicenseKey { get; set; }
    }
}
