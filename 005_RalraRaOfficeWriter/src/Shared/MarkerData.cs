using RalraRa.OfficeWriter.Shared;
using System;
namespace RalraRa.OfficeWriter.Shared
{


    /// <summary>
    /// This immutable struct represents the data that is stored in a Marker.
    /// It consists of two parts, the value that is stored (the data), and an
    /// enumeration of the value's type.
    /// </summary>
	internal struct MarkerData : IEquatable<MarkerData>
	{
        /// <summary>
        /// An enumeration of the different types of data that can be held by
        /// a Marker.  Please see the documentation for the methods of Marker
        /// and its subclasses for information on the semantics of each type.
        /// </summary>
        public enum Types
        {
            None,
            Single,
            SST,
            String,
            Int8,
            Int16,
            Int32,
            Int64,
            Double,
            Bool,
            Binary,
            Date
        }

        /// <summary>
        /// Specifies an empty MarkerData Object, with no Value or data Type
        /// </summary>
		public static readonly MarkerData Null = new MarkerData(null, Types.None);

        /// <summary>
		/// Creates a new MarkerData object with the given value and type.  If
        /// the value is null, Types.None will be used for the type as it is
        /// the only valid combination.
        /// </summary>
			public MarkerData(Object aValue, Types aType)
		{
			// A null value always forces Types.None, whatever type is passed in, so Null and any
			// null-valued instance compare equal.
			if (aValue != null)
			{
				Type = aType;
				Value = aValue;
			}
			else
			{
				Type = Types.None;
				Value = null;
			}
		}

        /// <summary>
        /// The type of the object that is stored.  This determines the
        /// semantics of how to use this object.  For example, if Type == Types.Bool
        /// then the value will either be (bool?)true, (bool?)false or null.
        /// </summary>
		public readonly Types Type;

        /// <summary>
		/// The value of the marker can be a value of any of the supported types or null;
		/// </summary>
			public readonly Object Value;

		/// <summary>
		/// Two instances are equal only when both the type and the value match. A boxed Int32 5 and
		/// a boxed Int64 5 are not equal, because Object.Equals compares the boxed types as well.
		/// </summary>
		public bool Equals(MarkerData other)
		{
			// ensure that the types are the same
			if (other.Type != Type)
				return false;

			// ensure that the values are the same
			if (other.Value == null && Value == null)
				return true;
			// If only one side is null they are not equal. Because of the constructor, a null
			// value always goes with Types.None.
			if (other.Value == null || Value == null)
				return false;
			if (!other.Value.Equals(Value))
				return false;

			// if we got here, everyting is ok and they're equal
			return true;
		}

		/// <summary>
        /// Returns a string representation of this MarkerData object
        /// </summary>
        /// <returns>a string representation of this object - never
        /// guarenteed to be consistent between program versions</returns>
		///		
		public override string ToString()
		{
			return Type + ", " + Value;
		}

	}

}
