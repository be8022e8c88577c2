using System;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A drop cap (DCS): the kind of drop cap and the number of lines it spans.</summary>
    internal class DropCapSpecifier : ICloneable
    {
        private short _info;

        public DropCapSpecifier()
        {
        }

        public DropCapSpecifier(short info)
        {
            _info = info;
        }

        /// <summary>0 none, 1 in the text, 2 in the margin.</summary>
        public virtual int Fdct
        {
            get { return _info & 0x7; }
            set { _info = (short) ((_info & ~0x7) | (value & 0x7)); }
        }

        public virtual int Lines
        {
            get { return (_info >> 3) & 0x1f; }
            set { _info = (short) ((_info & 0x7) | ((value & 0x1f) << 3)); }
        }

        public short toShort()
        {
            return _info;
        }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public string ToDebugString()
        {
            return "DropCapSpecifier: type " + Fdct + ", lines " + Lines;
        }
    }
}
