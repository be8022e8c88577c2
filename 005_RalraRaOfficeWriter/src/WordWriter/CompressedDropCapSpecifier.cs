/*
 * Keeps two copies of a drop cap: the base object, built from the wrapped one's packed short, and
 * the wrapped object itself. Each setter changes the base, then store copies both fields back to
 * the wrapped object and writes the packed short to the sprm buffer.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A paragraph's drop cap whose changes are also written to its sprm buffer.</summary>
    internal sealed class CompressedDropCapSpecifier : DropCapSpecifier
    {
        private readonly DropCapSpecifier _dcs;
        private readonly SprmBuffer _sprms;
        private readonly short _sprm;

        /// <summary>
        /// The base starts from dcs.toShort(), so both copies begin with the same Fdct and Lines.
        /// </summary>
        public CompressedDropCapSpecifier(DropCapSpecifier dcs, SprmBuffer sprms, short sprm) : base(dcs.toShort())
        {
            _dcs = dcs;
            _sprms = sprms;
            _sprm = sprm;
        }

        public override int Fdct
        {
            get { return base.Fdct; }
            set
            {
                base.Fdct = value;
                store();
            }
        }

        public override int Lines
        {
            get { return base.Lines; }
            set
            {
                base.Lines = value;
                store();
            }
        }

        private void store()
        {
            // The wrapped specifier receives the same values, so code that holds it sees the
            // change as well.
            _dcs.Fdct = base.Fdct;
            _dcs.Lines = base.Lines;
            _sprms.updateSprm(_sprm, toShort());
        }
    }
}
