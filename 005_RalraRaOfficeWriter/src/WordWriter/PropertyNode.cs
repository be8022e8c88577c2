namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// A range of character positions [Start, End) with the property data that applies to it.
    /// </summary>
    internal abstract class PropertyNode
    {
        protected object _buf;
        private int _cpStart;
        private int _cpEnd;

        protected PropertyNode(int start, int end, object buf)
        {
            _cpStart = start;
            _cpEnd = end;
            _buf = buf;
        }

        public int Start
        {
            get { return _cpStart; }
            set { _cpStart = value; }
        }

        public int End
        {
            get { return _cpEnd; }
            set { _cpEnd = value; }
        }

        /// <summary>Shrinks or moves the node after the text [start, start + length) was deleted.</summary>
        public void adjustForDelete(int start, int length)
        {
            int end = start + length;
            if (_cpEnd > start)
            {
                _cpEnd = _cpEnd <= end ? start : _cpEnd - length;
            }
            if (_cpStart > start)
            {
                _cpStart = _cpStart <= end ? start : _cpStart - length;
            }
        }

        public virtual string ToDebugString()
        {
            return GetType().Name + " [" + _cpStart + ", " + _cpEnd + ")";
        }
    }
}
