namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A legacy licence key of layout 2 (products before version 8): the fields of layout 1, its
    /// bytes XOR-ed with the CRC, and the edition in data[5] bits 4-7.
    /// </summary>
    internal class LicenseKey2 : LicenseKey1
    {
        public LicenseKey2() : base(Format.Layout2, new short[6]) { }

        public LicenseKey2(short[] data) : base(Format.Layout2, data) { }

        public override Edition ProductEdition
        {
            get { return (Edition)((data[5] >> 4) & 0xF); }
            set { data[5] = (short)((data[5] & ~0x00F0) | (((int)value & 0xF) << 4)); }
        }

        public override bool SupportsEditions
        {
            get { return true; }
        }
    }
}
