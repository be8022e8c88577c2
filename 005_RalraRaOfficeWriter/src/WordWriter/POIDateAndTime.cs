/*
 * Holds a date packed into one 32-bit integer, read and written little-endian, and unpacks it into
 * a DateTime. Equality, hashing and cloning all work on the raw integer, so two values are equal
 * only when every bit matches.
 */
using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A date and time in the 32-bit DTTM form: minute, hour, day, month, year - 1900, weekday.</summary>
    internal sealed class POIDateAndTime : ICloneable
    {
        private int _dttm;

        public POIDateAndTime()
        {
        }

        public POIDateAndTime(sbyte[] buf, int offset)
        {
            _dttm = LittleEndian.getInt(buf, offset);
        }

        public void serialize(sbyte[] buf, int offset)
        {
            LittleEndian.putInt(buf, offset, _dttm);
        }

        /// <summary>The date, or DateTime.MinValue when none is set.</summary>
        public DateTime toDate()
        {
            // Fields by bit: minute 0-5, hour 6-10, day 11-15, month 16-19 and year 20-28. Bits 29
            // to 31 are not read here, but Equals still compares them.
            int minute = _dttm & 0x3f;
            int hour = (_dttm >> 6) & 0x1f;
            int day = (_dttm >> 11) & 0x1f;
            int month = (_dttm >> 16) & 0xf;
            // Nine bits of year offset give 1900 to 1900 + 511 = 2411, all years DateTime accepts.
            int year = ((_dttm >> 20) & 0x1ff) + 1900;
            // Zero, or any field out of range such as month 13 or February 30, gives MinValue
            // instead of letting the DateTime constructor throw. The month tests come first, so
            // DaysInMonth only ever sees months 1 to 12.
            if (_dttm == 0 || month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month) || hour > 23 || minute > 59)
            {
                return DateTime.MinValue;
            }
            return new DateTime(year, month, day, hour, minute, 0);
        }

        public bool Equals(POIDateAndTime other)
        {
            return other != null && other._dttm == _dttm;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as POIDateAndTime);
        }

        public override int GetHashCode()
        {
            return _dttm;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return toDate().ToString("s");
        }
    }
}
