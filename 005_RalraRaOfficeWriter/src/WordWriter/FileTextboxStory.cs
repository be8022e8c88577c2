using System;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{

    internal class FileTextboxStory : IToDebugString
    {

        #region Members:

        /// <summary>
        /// 22 bytes = two 4-byte union parts + a 2-byte flag + three 4-byte ints. The constructor,
        /// serialize and this constant must agree.
        /// </summary>
        private const int SIZE = 22;

        private short _fReusable;
        /// <summary>
        /// The two union parts have no fixed meaning of their own. Reusable decides whether they
        /// are read as INextReuse/CReusable or as CTxbx and a second count.
        /// </summary>
        private int _ftxbxsunion_part_1;
        private int _ftxbxsunion_part_2;
        private int _itxbxsDest;
        private int _shapeId;
        private int _txidUndo;

        #endregion


        #region Constructor
        public FileTextboxStory()
        {
        }

        public FileTextboxStory(sbyte[] buf, int offset)
        {
            // Fields are read little-endian in the same order serialize writes them. The caller
            // must supply SIZE bytes starting at offset.
            _ftxbxsunion_part_1 = Shared.LittleEndian.getInt(buf, offset);
            offset += 4;
            _ftxbxsunion_part_2 = Shared.LittleEndian.getInt(buf, offset);
            offset += 4;
            _fReusable = Shared.LittleEndian.getShort(buf, offset);
            offset += 2;
            _itxbxsDest = Shared.LittleEndian.getInt(buf, offset);
            offset += 4;
            _shapeId = Shared.LittleEndian.getInt(buf, offset);
            offset += 4;
            _txidUndo = Shared.LittleEndian.getInt(buf, offset);
            offset += 4;
        }
        #endregion


        #region Methods and Properties

        
        /// <summary>
        /// Gets or sets the shapeId.
        /// </summary>
        public int ShapeId
        {
            get { return _shapeId; }
            set { _shapeId = value; }
        }

        /// <summary>
        /// If true, gets (where fReusable == true) or sets (where fReusable == false) the INextReuse value. 
        /// </summary>
        /// <remarks>
        /// Index of the next reusable struc in the current table formed by these structs, 
        /// 0 if this has no next, meaning there are no more 
        /// reusable structs after this one.
        /// If false, get/sets(where fReusable == false) the CTxbx value.
        /// </remarks>
        public int INextReuse
        {
            get
            { 
                // The view not selected by Reusable reads as 0 and ignores writes, so set Reusable
                // before any union value. Flipping Reusable keeps the stored ints and only
                // reinterprets them.
                if (Reusable) 
                    return _ftxbxsunion_part_1; 
                return 0; 
            }
            set 
            {
                if (Reusable)
                    _ftxbxsunion_part_1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the reuse count.
        /// </summary>
        public int CReusable
        {
            get 
            {
                if (Reusable) 
                    return _ftxbxsunion_part_2; 
                return 0; 
            }
            set 
            {
                if (Reusable)
                    _ftxbxsunion_part_2 = value;
            }
        }

        /// <summary>
        /// If Restable is false, gets or sets the ctxbx (Number of text boxes.)
        /// </summary>
        public int CTxbx
        {
            get 
            { 
                if (!Reusable) 
                    return _ftxbxsunion_part_1; 
                return 0; 
            }
            set 
            {
                if (!Reusable)
                    _ftxbxsunion_part_1 = value;
            }
        }
        
        public int ItxbxDest
        {
            set { _itxbxsDest = value; }
        }
    
        public bool Reusable
        {
            // Only bit 0 counts when reading. The setter stores exactly 1 or 0, so any other bits
            // loaded from a file are dropped.
            get { return (_fReusable & 1) == 0 ? false : true; }
            set
            {
                if (value) _fReusable = 1;
                else _fReusable = 0;
            }
        }

        public string ToDebugString()
        {
            StringBuilder builder = new StringBuilder();
            if (Reusable)
            {
                builder.Append("\tiNextReuse (Index of next reusable item in chain): " + _ftxbxsunion_part_1 + "\n");
                builder.Append("\tcReusable (Number of reusable FileTextboxStory structures after this one): " + _ftxbxsunion_part_2 + "\n");
            }
            else
            {
                builder.Append("\tcTxbx (Number of Shapes in a chain where textbox text may flow): " + _ftxbxsunion_part_1 + "\n");
                builder.Append("\tcTxbxEdit: " + _ftxbxsunion_part_2 + "\n");
            }
            
            builder.Append("\tReusable: " + (Reusable ? "true" : "false") + "\n");
            builder.Append("\titxbxDest: " + _itxbxsDest + "\n");
            builder.Append("\tShape ID: " + _shapeId + "\n");
            builder.Append("\ttxidUndo: " + _txidUndo + "\n");
            return builder.ToString();
        }
        #endregion


        #region ICloneable Members

        public object Clone()
        {
            // Adding a field means updating this copy, the constructor, serialize and SIZE
            // together.
            FileTextboxStory story = new FileTextboxStory();
            story._ftxbxsunion_part_1 = this._ftxbxsunion_part_1;
            story._ftxbxsunion_part_2 = this._ftxbxsunion_part_2;
            story._fReusable = this._fReusable;
            story._itxbxsDest = this._itxbxsDest;
            story._shapeId = this._shapeId;
            story._txidUndo = this._txidUndo;
            return story;
        }

        #endregion

        #region serialization
        /// <summary>
        /// Serializes the structure into the buffer passed.  This method assumes that:
        ///  (1) that there is SIZE bytes left in the buffer to write at the offset position.
        /// </summary>
        /// <param name="buf">The buffer to put the structure into.</param>
        /// <param name="offset">Where in the buffer to place the structure.</param>
        public void serialize(sbyte[] buf, int offset)
        {
            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(buf, offset, _ftxbxsunion_part_1);
            offset += 4;
            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(buf, offset, _ftxbxsunion_part_2);
            offset += 4;
            RalraRa.OfficeWriter.Shared.LittleEndian.putShort(buf, offset, _fReusable);
            offset += 2;
            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(buf, offset, _itxbxsDest);
            offset += 4;
            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(buf, offset, _shapeId);
            offset += 4;
            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(buf, offset, _txidUndo);
        }

        /// <summary>
        /// Serializes into a byte array, using the serialize(sbyte[], int) method
        /// 
        /// This calls serialize with a buffer of size SIZE and a position 0
        /// </summary>
        /// <returns></returns>
        public sbyte[] toByteArray()
        {
            // The buffer is exactly SIZE bytes, so serialize fills it with no room to spare.
            sbyte[] ret = new sbyte[SIZE];
            this.serialize(ret,0);
            return ret;
        }
        #endregion
    }
}
