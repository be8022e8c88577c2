/*
 * Holds two record types. SbyteBuffer is a fixed-length signed byte buffer that reports its size,
 * formats itself as hex, and copies to and from streams or arrays. DataRecord is a positioned
 * record whose size depends on its data and whose optional extra block must be exactly 12 bytes.
 */
namespace RalraRa.OfficeWriter.WordWriter {
    using System;
    using System.IO;
    using W = RalraRa.OfficeWriter.Shared;
    
    internal sealed partial class SbyteBuffer : global::RecordBase, W.ISizedRecord {
        /// <summary>
        /// The length is fixed here, and ReadFrom and CopyTo move exactly that many bytes.
        /// </summary>
        public SbyteBuffer(int size) {
            this.buffer = new sbyte[size];
        }

        public int Size {
            get {
                if ((this.buffer == null)) {
                    return 0;
                }
                return this.buffer.Length;
            }
        }

        public override string ToHexString() {
            return W.SbyteFormatter.Format(this.buffer);
        }

        /// <summary>
        /// Writes through the first of these interfaces the stream implements, checked in this
        /// order, and otherwise falls back to a generic write; returns the count that call reports.
        /// </summary>
        public int WriteTo(Stream output) {
            if ((output is W.IBufferSource)) {
                return ((W.IBufferSource)(output)).WriteSbytes(this.buffer);
            }
            else {
                if ((output is W.IBufferSink)) {
                    return ((W.IBufferSink)(output)).WriteSbytes(this.buffer);
                }
                else {
                    if ((output is IBufferFiller)) {
                        return ((IBufferFiller)(output)).WriteSbytes(this.buffer);
                    }
                    else {
                        return W.TextSequences.Write(output, this.buffer, 0, this.buffer.Length);
                    }
                }
            }
        }

        public int ReadFrom(sbyte[] source, int offset) {
            Array.Copy(source, offset, this.buffer, 0, this.buffer.Length);
            return this.buffer.Length;
        }

        public void CopyTo(sbyte[] destination, int offset) {
            Array.Copy(this.buffer, 0, destination, offset, this.buffer.Length);
        }

        public override string DebugText() {
            System.Text.StringBuilder text = new System.Text.StringBuilder(Module.DecodeString("¿\u0013ÌÏëÎàÛ¡»", 1423788011));
            text.Append(W.SbyteFormatter.Format(this.buffer));
            return text.ToString();
        }
    }
    
    sealed partial class DataRecord : RecordBase {

        internal DataRecord(sbyte[] data, int position, sbyte[] extra) : 
                base(data, position) {
            this.extra = extra;
        }

        internal override int Size {
            get {
                sbyte[] data = this.GetData();
                if ((data != null)) {
                    // A record with data takes 18 bytes plus the data length; one without data
                    // takes 4.
                    return (18 + data.Length);
                }
                return 4;
            }
        }

        internal sbyte[] Extra {
            get {
                if ((this.extra == null)) {
                    return null;
                }
                // Only a 12-byte extra block is accepted; any other non-null length throws when
                // read.
                if ((this.extra.Length == 12)) {
                    return this.extra;
                }
                throw new RecordFormatException(Module.DecodeString("\vÍó\fÈ\u0005É÷Î", 1528337662));
            }
        }

        internal override int Position {
            set {
                base.Position = value;
            }
        }

        internal override RecordBase Shift(int delta) {
            // Shifting builds a new record at Position plus delta with the same data and extra, so
            // the extra is checked again through Extra.
            return new DataRecord(this.GetData(), (this.Position + delta), this.Extra);
        }
    }
}
