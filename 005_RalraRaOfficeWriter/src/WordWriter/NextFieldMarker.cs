/*
 * Marker that moves the default data source forward by one row and then clears its own buffer, so
 * it adds no text of its own.
 */
using System.Collections;
using WordWriterPropertyBag = RalraRa.OfficeWriter.Shared.WordWriterPropertyBag;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Marker for a NEXT field: advances the default data source and produces no output
    /// </summary>
    class NextFieldMarker : MarkerBase
    {
        internal NextFieldMarker(int originalCP, int originalFC, string unparsedMarker, bool isMarkerFake,
                                 bool preserveFields) : base(originalCP, originalFC, unparsedMarker, isMarkerFake)
        {
            // When fields are preserved, the replace length is set to 0.
            if (preserveFields)
            {
                m_ToReplaceLength = 0;
            }
        }

        public override ArrayList CharacterFormatEntries
        {
            // Contributes no character or paragraph formatting.
            get { return null; }
        }

        public override ArrayList ParagraphFormatEntries
        {
            get { return null; }
        }

        public void setNull()
        {
            m_Buffer = null;
            m_Length = 0;
            m_Size = 0;
        }

        protected internal override void setData(RalraRa.OfficeWriter.Shared.DataSource defaultDataSource,
                                                 string defaultName, DataSourceStorage storage,
                                                 WordWriterPropertyBag propertyBag)
        {
            // Advances only while the source is not past its last row; DummyDataSource never is,
            // so next() is always called on it.
            if (defaultDataSource != null && !defaultDataSource.AfterLast)
            {
                defaultDataSource.next();
            }
            // Cleared whether or not the source moved.
            setNull();
        }
    }
}
