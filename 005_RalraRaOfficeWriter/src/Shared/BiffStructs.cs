namespace RalraRa.OfficeWriter.Shared
{
	///<summary>
	///An integer record that is neither repeating nor required.
	///</summary>
    internal class CounterRecord : IntegerRecord
    {
		///<summary>
		///Constructs a record.
		///</summary>
        public CounterRecord(short opCode, int value) : base(opCode, false, false, value) { }
    }

	///<summary>
	///An integer record that is neither repeating nor required.
	///</summary>
    internal class OffsetRecord : IntegerRecord
    {
		///<summary>
		///Constructs a record.
		///</summary>
        public OffsetRecord(short opCode, int value) : base(opCode, false, false, value) { }
    }

	///<summary>
	///An integer record that is neither repeating nor required.
	///</summary>
    internal class LengthRecord : IntegerRecord
    {
		///<summary>
		///Constructs a record.
		///</summary>
        public LengthRecord(short opCode, int value) : base(opCode, false, false, value) { }
    }
}
