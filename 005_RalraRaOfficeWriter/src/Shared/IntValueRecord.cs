/*
 * Holds a property entry that carries one int value on top of PropertyItem, and serialises it as
 * the id followed by that value. Two records are equal when both id and value match. The hash uses
 * only the value, so equal records always hash alike.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
    internal class IntValueRecord : PropertyItem, ICloneable
    {
        private int propertyValue;

        /// <summary>
        /// Returns the same stored value that SetExtraValue replaces and the constructors set.
        /// </summary>
        public virtual int Slot()
        {
            return this.propertyValue;
        }

        public virtual void SetExtraValue(int value)
        {
            this.propertyValue = value;
        }

        public IntValueRecord(short id, int value)
            : base(id)
        {
            this.propertyValue = value;
        }

        public IntValueRecord(short id, bool firstFlag, bool secondFlag, int value)
            : base(id, firstFlag, secondFlag)
        {
            this.propertyValue = value;
        }

        public override int WriteBytes(sbyte[] buffer, int offset)
        {
            // The id takes the first two bytes, so the value starts at offset + 2.
            SBUtils.Write(buffer, offset, this.Id());
            SBUtils.Write(buffer, offset + 2, this.propertyValue);
            // Six bytes consumed: two for the id plus four for the int value.
            return 6;
        }

        public override int ReadBytes(sbyte[] buffer, int offset)
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (!(obj is IntValueRecord))
            {
                return false;
            }
            IntValueRecord other = (IntValueRecord)obj;
            // The value is checked before the id. A mismatch in either makes the records unequal.
            if (this.propertyValue != other.propertyValue)
            {
                return false;
            }
            if (this.Id() != other.Id())
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return this.propertyValue;
        }

        public override string ToString()
        {
            return string.Concat(new object[]
			{
				"file-local-file-id:[",
				this.PropertyNumber(),
				"] = HF",
				TypeNameFormatter.GetName(this.PropertyNumber()),
				" | ",
				this.Id(),
				" | ",
				this.IsComplex(),
				" [",
				this.propertyValue,
				"] : ",
				IntegerFormatter.Format(this.propertyValue)
			});
        }
    }
}
