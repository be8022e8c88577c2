namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Walks the sprms of a grpprl from the given offset to its end.
    /// </summary>
    internal sealed class SprmIterator
    {
        private readonly sbyte[] _grpprl;
        private int _offset;

        public SprmIterator(sbyte[] grpprl, int offset)
        {
            _grpprl = grpprl;
            _offset = offset;
        }

        /// <summary>True while at least a sprm code (two bytes) is left.</summary>
        public bool hasNext()
        {
            return _grpprl != null && _offset < (_grpprl.Length - 1);
        }

        public SprmOperation next()
        {
            SprmOperation op = new SprmOperation(_grpprl, _offset);
            _offset += op.size();
            return op;
        }
    }
}
