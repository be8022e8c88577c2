/*
 * Builds an empty Escher record object for the record header found at an offset in a signed-byte
 * buffer, and gives display names for known record ids. createRecord reads the options and id
 * shorts little-endian. It picks a container when the low four option bits are all set, and
 * otherwise a record class by id. It then stamps both values onto the new record, leaving the
 * record's body for the record itself to read. getRecordNameFromId looks the id up in a static
 * table and ignores its options argument.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Makes the record object for the record header at an offset: containers by their version,
    /// the known atoms by their ids, anything else as an UnknownEscherRecord. The record still has
    /// to read its fields.
    /// </summary>
    internal class DefaultEscherRecordFactory : EscherRecordFactory
    {
        /// <summary>
        /// Keys are positive ints, while the shorts read from data are negative for ids 0xF000 and
        /// above, so callers widen with &amp; 0xFFFF before lookup; 0xF01D and 0xF02A both map to
        /// BlipJPEG.
        /// </summary>
        private static readonly Dictionary<int, string> Names = new Dictionary<int, string>
        {
            { 0xF000, "DggContainer" }, { 0xF001, "BStoreContainer" }, { 0xF002, "DgContainer" },
            { 0xF003, "SpgrContainer" }, { 0xF004, "SpContainer" }, { 0xF005, "SolverContainer" },
            { 0xF006, "Dgg" }, { 0xF007, "BSE" }, { 0xF008, "Dg" }, { 0xF009, "Spgr" }, { 0xF00A, "Sp" },
            { 0xF00B, "Opt" }, { 0xF00D, "ClientTextbox" }, { 0xF00F, "ChildAnchor" },
            { 0xF010, "ClientAnchor" }, { 0xF011, "ClientData" }, { 0xF012, "ConnectorRule" },
            { 0xF01A, "BlipEMF" }, { 0xF01B, "BlipWMF" }, { 0xF01C, "BlipPICT" }, { 0xF01D, "BlipJPEG" },
            { 0xF01E, "BlipPNG" }, { 0xF01F, "BlipDIB" }, { 0xF029, "BlipTIFF" }, { 0xF02A, "BlipJPEG" },
            { 0xF11E, "SplitMenuColors" }, { 0xF122, "TertiaryOpt" }
        };

        public EscherRecord createRecord(sbyte[] data, int offset)
        {
            short options = LittleEndian.getShort(data, offset);
            short recordId = LittleEndian.getShort(data, offset + 2);
            EscherRecord record;
            // All four low option bits set (0x000F) marks a container; this is checked before the
            // id, so a container with any id becomes an EscherContainerRecord.
            if ((options & 0x000F) == 0x000F)
            {
                record = new EscherContainerRecord();
            }
            else
            {
                // Masking with 0xFFFF lets the negative short match the positive case labels: the
                // short -4090 becomes 61446, which is 0xF006, and gives an EscherDggRecord.
                switch (recordId & 0xFFFF)
                {
                    case 0xF006: record = new EscherDggRecord(); break;
                    case 0xF007: record = new EscherBSERecord(); break;
                    case 0xF008: record = new EscherDgRecord(); break;
                    case 0xF009: record = new EscherSpgrRecord(); break;
                    case 0xF00A: record = new EscherSpRecord(); break;
                    case 0xF00B: record = new EscherOptRecord(); break;
                    case 0xF00D: record = new EscherTextboxRecord(); break;
                    case 0xF010: record = new EscherClientAnchorRecord(); break;
                    case 0xF011: record = new EscherClientDataRecord(); break;
                    case 0xF012: record = new EscherConnectorRuleRecord(); break;
                    case 0xF11E: record = new EscherSplitMenuColorsRecord(); break;
                    case 0xF122: record = new EscherTertiaryOptRecord(); break;
                    default:
                        // Ids from 0xF018 to 0xF117 that no case above caught become
                        // EscherBSESubRecord; any other id, such as 0xF00F or 0xF005, becomes
                        // UnknownEscherRecord.
                        record = (recordId & 0xFFFF) >= 0xF018 && (recordId & 0xFFFF) <= 0xF117
                            ? new EscherBSESubRecord()
                            : (EscherRecord)new UnknownEscherRecord();
                        break;
                }
            }
            // Id and options are set on every record, containers included, so later code can read
            // them before the record parses its own fields.
            record.RecordId = recordId;
            record.Options = options;
            return record;
        }

        /// <summary>The name of a record kind, or null for ids this factory does not know.</summary>
        public static string getRecordNameFromId(short options, short recordId)
        {
            string name;
            // The id is widened with & 0xFFFF to match the table's positive keys; an id not in the
            // table gives null.
            if (Names.TryGetValue(recordId & 0xFFFF, out name))
                return name;
            return null;
        }
    }
}
