/*
 * Orders key/value pairs by their values alone, using the value type's own CompareTo, so keys
 * never affect the ordering.
 */
using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    class CompareByValue<Key, Value> : IComparer<KeyValuePair<Key,Value>>
        where Value : IComparable<Value>
    {
        public int Compare(KeyValuePair<Key, Value> x, KeyValuePair<Key, Value> y)
        {
            IComparable<Value> xValue = x.Value;
            return xValue.CompareTo(y.Value);
        }
    }
}
