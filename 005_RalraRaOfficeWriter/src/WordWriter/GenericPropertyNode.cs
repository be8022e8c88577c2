using System;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A node of a plex whose data is kept as raw bytes (or a parsed record).</summary>
    internal class GenericPropertyNode : PropertyNode
    {
        public GenericPropertyNode(int start, int end, object buf) : base(start, end, buf)
        {
        }

        public GenericPropertyNode(int start, int end, sbyte[] buf) : base(start, end, buf)
        {
        }

        public virtual sbyte[] Bytes
        {
            get { return (sbyte[]) _buf; }
        }

        public object Buffer
        {
            get { return _buf; }
        }

        public override string ToDebugString()
        {
            return base.ToDebugString() + " " + BitConverter.ToString(RalraRa.OfficeWriter.Shared.SupportClass.ToByteArray(Bytes ?? new sbyte[0]));
        }
    }
}
