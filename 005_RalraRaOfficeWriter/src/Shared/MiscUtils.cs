/*
 * Small standalone helpers: a generic range clamp, a scan for characters missing from a set, an
 * English ordinal-suffix formatter for numeric strings, and sequence helpers built on IEnumerable.
 * The methods share no state. Filter, Reverse, EmptyEnumerable and Join are iterators, so their
 * work runs only when the result is enumerated.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    internal static class MiscUtils
    {
        /// <summary>
        /// The lower bound is checked first. For example, Clamp(15, 0, 10) returns 10 and Clamp(-2,
        /// 0, 10) returns 0.
        /// </summary>
        public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0)
            {
                return min;
            }
            else if (value.CompareTo(max) > 0)
            {
                return max;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Returns the index of the first character of str1 that occurs nowhere in str2, or -1 if
        /// every character occurs there; ("abc", "ab") gives 2. A null str1 gives -1, and a null
        /// str2 with a non-null str1 gives 0.
        /// </summary>
        public static int FindFirstNotIn(string str1, string str2)
        {
            if (str1 == null)
            {
                return -1;
            }
            else if (str2 == null)
            {
                return 0;
            }

            // Equal strings share every character, so the scan is skipped.
            if (str1.Equals(str2))
            {
                return -1;
            }

            int len = str1.Length;

            for (int i = 0; i < len; i++)
            {
                if (-1 == str2.IndexOf(str1[i]))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Text that int.Parse rejects with FormatException is returned unchanged. Other exceptions
        /// from the parse are not caught.
        /// </summary>
        public static string ConvertCardinal2Ordinal(string strDate)
        {
            string strRet = strDate;
            try
            {
                int iDate = int.Parse(strDate);
                switch (iDate)
                {
                    case 0:
                        strRet += "th";
                        break;
                    case 1:
                        strRet += "st";
                        break;
                    case 2:
                        strRet += "nd";
                        break;
                    case 3:
                        strRet += "rd";
                        break;
                    default:
                        // The values 4 to 20 all take "th", which keeps the teens from following
                        // their last digit.
                        if (iDate > 3 && iDate < 21)
                        {
                            strRet += "th";
                        }
                        else
                        {
                            // Other numbers go by their last digit. For "22", the recursive call
                            // on "2" returns "2nd", and swapping the final '2' for it yields
                            // "22nd".
                            string lastChar = Convert.ToString(strRet[strRet.Length - 1], System.Globalization.CultureInfo.InvariantCulture);
                            string suffix = ConvertCardinal2Ordinal(lastChar);
                            strRet = strRet.Substring(0, strRet.Length - 1) + suffix;
                        }
                        break;
                }
            }
            catch (FormatException)
            {
                // do nothing, just pass on the original string.
            }
            return strRet;
        }

        public delegate bool Selector<T>(T item);

        /// <summary>
        /// Only the first element is read; an empty sequence gives default(T).
        /// </summary>
        public static T FirstOrDefault<T>(IEnumerable<T> enumerable)
        {
            IEnumerator<T> enumerator = enumerable.GetEnumerator();

            if (enumerator.MoveNext())
            {
                return enumerator.Current;
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// An empty sequence raises ArgumentException here instead of returning default(T).
        /// </summary>
        public static T First<T>(IEnumerable<T> enumerable)
        {
            IEnumerator<T> enumerator = enumerable.GetEnumerator();

            if (enumerator.MoveNext())
            {
                return enumerator.Current;
            }
            else
            {
                throw new ArgumentException("Enumeration does not contain any elements");
            }
        }

        /// <summary>
        /// The filter runs on each item only as the result is enumerated, and runs again on every
        /// new enumeration.
        /// </summary>
        public static IEnumerable<T> Filter<T>(IEnumerable<T> enumerable, Selector<T> filter)
        {
            foreach (T item in enumerable)
            {
                if (filter(item))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// The whole source is buffered on the first MoveNext before anything is yielded, so a
        /// source that never ends never yields.
        /// </summary>
        public static IEnumerable<T> Reverse<T>(IEnumerable<T> enumerable)
        {
            List<T> temporaryList = new List<T>();
            foreach (T item in enumerable)
            {
                temporaryList.Add(item);
            }
            for (int index = temporaryList.Count - 1; index >= 0; --index)
            {
                yield return temporaryList[index];
            }
        }

        public static IEnumerable<T> EmptyEnumerable<T>()
        {
            yield break;
        }

        /// <summary>
        /// Concatenates the sequences in argument order; with no arguments the result is empty.
        /// </summary>
        public static IEnumerable<T> Join<T>(params IEnumerable<T>[] allItems)
        {
            foreach (IEnumerable<T> items in allItems)
            {
                foreach (T item in items)
                {
                    yield return item;
                }
            }
        }
    }
}
