using System.Runtime.CompilerServices;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>This class provides methods to read a DocumentProperty from a
	/// byte array.
	/// 
	/// </summary>
	internal class RootProperty:DirectoryProperty
	{
		/// <summary>
		/// default constructor for Root entry - note that size still needs to be
		/// set
		/// </summary>
		
		internal RootProperty():base("Root Entry")
		{
            // The root entry gets fixed values: node colour 1, property type 5 and start block -2.
            // As noted above, its size still has to be set separately.
            NodeColor = 1;
			PropertyType = 5;
			StartBlock = -2;
		}
		
		/// <summary>
		/// Constructor, used when reading an existing StorageProperty
		/// from the array
		/// </summary>
		/// <param name="array"></param>
		/// <param name="offset"></param>

		internal RootProperty(int index, sbyte[] array, int offset):base(index, array, offset)
		{

        }
		
		/// <summary>
		/// Sets the size, computed with SmallDocumentBlock.calcSize
		/// </summary>

		public override void  setSize(int size)
		{
			base.setSize(SmallDocumentBlock.calcSize(size));
		}

        /// <summary>
        /// These arrays go through the ClassID constructor, which swaps the first eight bytes. The
        /// stored form is therefore not the order written here.
        /// </summary>
        public static readonly ClassID EXCEL_CLASSID =
            new ClassID(new sbyte[]{0x20, 0x08, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00,
            unchecked((sbyte)0xC0), 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, (sbyte)0x46}, 0);

        public static readonly ClassID WORD_CLASSID =
            new ClassID(new sbyte[]{0x06, 0x09, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00,
            unchecked((sbyte)0xC0), 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, (sbyte)0x46}, 0);

        public static readonly ClassID NULL_CLASSID =
            new ClassID(new sbyte[]{0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00}, 0);

        public static readonly ClassID HLINK_CLASSID =
            new ClassID(new sbyte[]{unchecked((sbyte)0xD0), unchecked((sbyte)0xC9), unchecked((sbyte)0xEA), 0x79,
            unchecked((sbyte)0xF9), unchecked((sbyte)0xBA), unchecked((sbyte)0xCE), 0x11,
            unchecked((sbyte)0x8C), unchecked((sbyte)0x82), 0x00, unchecked((sbyte)0xAA), 0x00, 0x4B, unchecked((sbyte)0xA9), 0x0B}, 0);

	}
}
