/*
 * Creates PlainRecord instances with null data at the requested position.
 */
namespace RalraRa.OfficeWriter.WordWriter {
    class PrimaryRecordFactory : RecordFactory {

        protected internal override PositionedRecord Create(int position) {
            return new PlainRecord(null, position);
        }
    }
}
