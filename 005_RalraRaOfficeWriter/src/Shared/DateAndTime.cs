/*
 * Formats a packed 32-bit date-and-time value as text by masking out bit fields: day of week,
 * month, day of month, year as an offset from 1900, hour, and the low six bits. The static
 * getValue does the masking and shifting, and toReadableString calls it once per field, joining
 * the fields in month-day-year order.
 */
using System.Linq;

using System.Text;



namespace RalraRa.OfficeWriter.Shared

{
    internal class DateAndTime : UnsignedInt32
    {

        public DateAndTime()
        {
        }



        public DateAndTime(int aValue)

            : base(aValue)
        {
        }



        public virtual string toReadableString()
        {

            StringBuilder str = new StringBuilder();

            // day of week

            int dow = getValue(unchecked((int)0xE0000000));

            // When the masked value is sign-extended, the top 3-bit field shifts down to a
            // negative number, and adding 8 recovers it: bits 101 give -3, which becomes 5
            // (Friday).
            if (dow < 0)
                dow += 8;

            switch (dow)
            {

                case (0):

                    str.Append("Sunday, ");

                    break;

                case (1):

                    str.Append("Monday, ");

                    break;

                case (2):

                    str.Append("Tuesday, ");

                    break;

                case (3):

                    str.Append("Wednesday, ");

                    break;

                case (4):

                    str.Append("Thursday, ");

                    break;

                case (5):

                    str.Append("Friday, ");

                    break;

                case (6):

                    str.Append("Saturday, ");

                    break;

                // The 3-bit field can also be 7, which has no day name.
                default:

                    str.Append("Unknown day of week: " + dow + ", ");

                    break;

            }



            // month

            str.Append(getValue(0xF0000) + "-");



            // day of month

            str.Append(getValue(0xF800) + "-");



            // year

            str.Append((getValue(0x1FF00000) + 1900));



            // hours

            str.Append(" " + getValue(0x7C0) + "h" + getValue(0x3F));



            return str.ToString();

        }



        public virtual int getValue(int aMask)
        {

            return getValue(m_Value, aMask);

        }



        /// <summary>
        /// Keeps only the bits under aMask and shifts right until the mask's lowest set bit reaches
        /// bit 0. For example, mask 0xF0000 with value 0x30000 shifts 16 times and gives 3. aMask
        /// must have at least one bit set, or the loop never ends.
        /// </summary>
        public static int getValue(long aValue, int aMask)
        {

            long val = aValue & aMask;



            while ((aMask & 0x1) != 0x1)
            {

                val >>= 1;



                aMask >>= 1;

            }



            return (int)val;

        }

    }

}
