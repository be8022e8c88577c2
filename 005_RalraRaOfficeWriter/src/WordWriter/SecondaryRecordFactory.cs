/*
 * Creates DataRecord instances with null data and null extra at the requested position.
 */
namespace RalraRa.OfficeWriter.WordWriter {
    class SecondaryRecordFactory : RecordFactory {

        protected internal override PositionedRecord Create(int position) {
            return new DataRecord(null, position, null);
        }
    }
}
