namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Shading of a run or paragraph whose changes are also written to its sprm buffer, in both
    /// the Word 2003 form and the Word 97 form.
    /// </summary>
    internal sealed class CompressedShading : ShadingDescriptor
    {
        private readonly ShadingDescriptor _shd;
        private readonly SprmBuffer _sprms;
        private readonly short _sprm;
        private readonly short _sprm97;

        public CompressedShading(ShadingDescriptor shd, SprmBuffer sprms, short sprm, short sprm97)
        {
            _shd = shd ?? new ShadingDescriptor2K3();
            _sprms = sprms;
            _sprm = sprm;
            _sprm97 = sprm97;
        }

        private void store()
        {
            _sprms.updateSprm(_sprm, toByteArray2K3());
            sbyte[] shd80 = toByteArray97();
            _sprms.updateSprm(_sprm97, RalraRa.OfficeWriter.Shared.LittleEndian.getShort(shd80, 0));
        }

        public override int CvFore { get { return _shd.CvFore; } set { _shd.CvFore = value; store(); } }
        public override int CvBack { get { return _shd.CvBack; } set { _shd.CvBack = value; store(); } }
        public override int Ipat { get { return _shd.Ipat; } set { _shd.Ipat = value; store(); } }
    }
}
