namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A legacy licence key of layout 1 (products before version 4). Beside the fields that
    /// LegacyLicenseKey reads, the six data words hold: data[1] bits 1-2 the authority, bit 3 the
    /// client requirement, bits 10-13 the product; data[4] the serial number; data[5] bits 8-13
    /// the CPU count. Layout 1 has no editions: every key is a Standard key.
    /// </summary>
    internal class LicenseKey1 : LegacyLicenseKey
    {
        public LicenseKey1() : this(Format.Layout1, new short[6]) { }

        public LicenseKey1(short[] data) : this(Format.Layout1, data) { }

        protected LicenseKey1(Format format, short[] data) : base(format)
        {
            this.data = data;
        }

        public override ClientRequirement ClientInfoReq
        {
            get { return (ClientRequirement)((data[1] >> 3) & 0x1); }
            set { data[1] = (short)((data[1] & ~0x0008) | (((int)value & 0x1) << 3)); }
        }

        public override Authority LicenseAuthority
        {
            get { return (Authority)((data[1] >> 1) & 0x3); }
            set { data[1] = (short)((data[1] & ~0x0006) | (((int)value & 0x3) << 1)); }
        }

        public override int MaxCpuCount
        {
            get { return (data[5] >> 8) & 0x3F; }
            set
            {
                if (value < 0 || value > 0x3F)
                    throw LicenseKeyException.createInvalidKey("CPU count is out of range.\n");
                data[5] = (short)((data[5] & ~0x3F00) | (value << 8));
            }
        }

        public override Product ProductId
        {
            get { return (Product)((data[1] >> 10) & 0xF); }
            internal set { data[1] = (short)((data[1] & ~0x3C00) | (((int)value & 0xF) << 10)); }
        }

        public override int SerialNumber
        {
            get { return data[4] & 0xFFFF; }
            set
            {
                if (value < 0 || value > 0xFFFF)
                    throw LicenseKeyException.createInvalidKey("serial number is out of range.\n");
                data[4] = (short)value;
            }
        }

        public override Edition ProductEdition
        {
            get { return Edition.Standard; }
            set { }
        }

        public override bool SupportsEditions
        {
            get { return false; }
        }
    }
}
