using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// Helpers that make it easier to convert Java programs to C#
	/// </summary>
	internal static class SupportClass
	{
		/// <summary>A random number generator.</summary>
		public static readonly Random Random = new Random();

		/// <summary>
		/// Evaluated lazily; prepend is added to each string only as it is enumerated.
		/// </summary>
		public static IEnumerable<string> PrependStrings(IEnumerable<string> strings, string prepend)
		{
			foreach (var s in strings)
				yield return prepend + s;
		}

		public static long CopyStream(Stream from, Stream to)
		{
			// Copies from the source's current position to its end in 4096-byte chunks and returns
			// the number of bytes moved.
			byte[] buffer = new byte[4096];
			long returnValue = 0;
			int bytesRead;
			while ((bytesRead = from.Read(buffer, 0, 4096)) > 0)
			{
				returnValue += bytesRead;
				to.Write(buffer, 0, bytesRead);
			}
			return returnValue;
		}

		/// <summary>
		/// Performs an unsigned bitwise right shift with the specified number
		/// </summary>
		/// <param name="number">Number to operate on</param>
		/// <param name="bits">Ammount of bits to shift</param>
		/// <returns>The resulting number from the shift operation</returns>
		public static int URShift(int number, int bits)
		{
			if (number >= 0)
				return number >> bits;
			else
				return (number >> bits) + (2 << ~bits);
		}

		/// <summary>
		/// Performs an unsigned bitwise right shift with the specified number
		/// </summary>
		/// <param name="number">Number to operate on</param>
		/// <param name="bits">Ammount of bits to shift</param>
		/// <returns>The resulting number from the shift operation</returns>
		public static long URShift(long number, int bits)
		{
			if (number >= 0)
				return number >> bits;
			else
				return (number >> bits) + (2L << ~bits);
		}

		/// <summary>
		/// Converts an array of sbytes to an array of bytes
		/// </summary>
		/// <param name="sbyteArray">The array of sbytes to be converted</param>
		/// <returns>The new array of bytes</returns>
		public static byte[] ToByteArray(sbyte[] sbyteArray)
		{
			byte[] byteArray = null;
			if (sbyteArray != null)
			{
				byteArray = new byte[sbyteArray.Length];
				for (int index = 0; index < sbyteArray.Length; index++)
					byteArray[index] = (byte)sbyteArray[index];
			}
			return byteArray;
		}

		/// <summary>
		/// Converts an array of bytes to an array of sbytes
		/// </summary>
		/// <param name="byteArray">The array of bytes to be converted</param>
		/// <returns>The new array of sbytes</returns>
		public static sbyte[] ToSByteArray(byte[] byteArray)
		{
			sbyte[] sbyteArray = null;
			if (byteArray != null)
			{
				sbyteArray = new sbyte[byteArray.Length];
				for (int index = 0; index < byteArray.Length; index++)
					sbyteArray[index] = (sbyte)byteArray[index];
			}
			return sbyteArray;
		}

		/*******************************/
		/// <summary>
		/// The class represents a set of items and includes methods to add, remove, test, and clear set members
		/// </summary>
		/// <typeparam name="T">The element type of the object to create</typeparam>
		public interface SetSupport<T> : ICollection<T>
		{
			void AddAll(ICollection<T> c);
			bool TestAndAdd(T item);
		}

		public class HashSetSupport<T> : SetSupport<T>, ICloneable
		{
			private readonly IList<T> orderedValues = new List<T>();
			/// <summary>
			/// The dictionary gives fast lookups, and orderedValues keeps insertion order for
			/// enumeration; both must stay in step.
			/// </summary>
			private readonly IDictionary<T, bool> values = new Dictionary<T, bool>();

			public HashSetSupport() 
			{
			}

			public HashSetSupport(ICollection<T> c)
			{
				AddAll(c);
			}

			#region SetSupport Methods

			public object Clone()
			{
				// The clone gets its own collections holding the same items in the same order.
				return new HashSetSupport<T>(this);
			}

			public void AddAll(ICollection<T> c)
			{
				foreach (T item in c)
					Add(item);
			}

			public bool TestAndAdd(T item)
			{
				var addedNewItem = !values.ContainsKey(item);
				if (addedNewItem)
				{
					values.Add(item, false);
					orderedValues.Add(item);
				}
				return addedNewItem;
			}

			#endregion

			#region ICollection<T>, IEnumerable<T> Members

			public IEnumerator<T> GetEnumerator()
			{
				return orderedValues.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}

			public void Add(T item)
			{
				if (!values.ContainsKey(item))
				{
					values.Add(item, false);
					orderedValues.Add(item);
				}
			}

			public void Clear()
			{
				values.Clear();
				orderedValues.Clear();
			}

			public bool Contains(T item)
			{
				return values.ContainsKey(item);
			}

			public void CopyTo(T[] array, int arrayIndex)
			{
				orderedValues.CopyTo(array, arrayIndex);
			}

			public bool Remove(T item)
			{
				var returnValue = values.Remove(item);
				// List removal is linear in the set size.
				orderedValues.Remove(item);
				return returnValue;
			}

			public int Count
			{
				get
				{
					return values.Count;
				}
			}

			public bool IsReadOnly
			{
				get
				{
					return values.IsReadOnly;
				}
			}
			#endregion
		}

		/// <summary>
		/// This class replaces Java's StringTokenizer. It is given a sequence of characters and an optional
		/// string of token delimiters (default is " \t\n\r\f"); when includeDelims is true,
		/// instances of these delimiters will appear as tokens as well.
		/// Tokens can be retrieved with NextToken() and HasMoreTokens(), or with the
		/// MoveNext() and Current members of the IEnumerator interface.
		/// </summary>
		public sealed class Tokenizer : IEnumerator<string>
		{
			private readonly IList<string> tokenCache = new List<string>();
			private int currentIndex = -1;

			#region IEnumerator Members

			public Tokenizer(IEnumerable<char> source)
				: this(source, " \t\n\r\f", false)
			{
			}

			public Tokenizer(IEnumerable<char> source, string delimiters)
				: this(source, delimiters, false)
			{
			}

			public Tokenizer(IEnumerable<char> source, string delims, bool includeDelims)
			{
				// Dictionary.Add throws on duplicate characters, so delims must not repeat a
				// character.
				var actualDelims = new Dictionary<char, bool>();
				if (delims != null)
					foreach (char delim in delims)
						actualDelims.Add(delim, true);

				var sb = new StringBuilder();
				foreach (char c in source)
				{
					if (actualDelims.ContainsKey(c))
					{
						// Neighbouring delimiters produce no empty tokens.
						if (sb.Length != 0)
						{
							tokenCache.Add(sb.ToString());
							sb.Length = 0;
						}
						if (includeDelims)
							tokenCache.Add(c.ToString());
					}
					else
					{
						sb.Append(c);
					}
				}
				if (sb.Length != 0)
					tokenCache.Add(sb.ToString());
			}

			public int Count
			{
				get
				{
					return tokenCache.Count;
				}
			}

			public string Current
			{
				get
				{
					// Valid only after MoveNext has returned true.
					return tokenCache[currentIndex];
				}
			}

			public bool MoveNext()
			{
				if (!HasMoreTokens())
					return false;
				++currentIndex;
				return true;
			}

			public void Reset()
			{
				currentIndex = -1;
			}

			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}

			#endregion

			#region IDisposable Members

			public void Dispose()
			{
			}

			#endregion


			public string NextToken()
			{
				if (MoveNext())
					return Current;
				return null;
			}

			public bool HasMoreTokens()
			{
				// All tokens are made in the constructor, so this only compares indexes.
				return currentIndex + 1 < tokenCache.Count;
			}
		}

		/*******************************/
		public static int ReadInput(Stream sourceStream, sbyte[] target, int start, int count)
		{
			// Returns -1 if EOF
			if (target.Length == 0) // Ensure that Read is not called with an empty buffer 
				return 0;

			if (count == 0) //Ensure that Read returns 0, the end of stream
				return 0;

			// The temporary buffer matches target's length so that indexes start through start +
			// count line up in both arrays.
			byte[] receiver = new byte[target.Length];
			int bytesRead = sourceStream.Read(receiver, start, count);

			// Maps an end-of-stream read of 0 to -1.
			if (bytesRead == 0) // Returns -1 to EOF.
				return -1;

			for (int i = start; i < start + bytesRead; i++)
				target[i] = (sbyte)receiver[i];

			return bytesRead;
		}

		public static char[] ToCharArray(sbyte[] sByteArray)
		{
			// Decodes the bytes as UTF-8, so a multi-byte sequence becomes one char.
			return System.Text.Encoding.UTF8.GetChars(ToByteArray(sByteArray));
		}

		public static NameValueCollection GetProperties()
		{
			NameValueCollection properties = new NameValueCollection();
			// Keys and values are read in two separate calls and paired by index.
			ArrayList keys = new ArrayList(Environment.GetEnvironmentVariables().Keys);
			ArrayList values = new ArrayList(Environment.GetEnvironmentVariables().Values);
			for (int i = 0; i < keys.Count; i++)
				properties.Add(keys[i].ToString(), values[i].ToString());
			return properties;
		}

		public static void GetCharsFromString(string sourceString, int sourceStart, int sourceEnd, char[] destinationArray, int destinationStart)
		{
			int sourceCounter = sourceStart;
			int destinationCounter = destinationStart;
			while (sourceCounter < sourceEnd)
			{
				// The end index is exclusive.
				destinationArray[destinationCounter] = (char)sourceString[sourceCounter];
				sourceCounter++;
				destinationCounter++;
			}
		}

		public static bool FileCanWrite(FileInfo file)
		{
			return FileAttributes.ReadOnly != (File.GetAttributes(file.FullName) & FileAttributes.ReadOnly);
		}

		/// <summary>
		/// Converts the red, green, and blue values to a Hue Saturation Brightness Array
		/// </summary>
		/// <param name="i">The red color value</param>
		/// <param name="j">The green color value</param>
		/// <param name="k">The blue color value</param>
		/// <param name="HSBValues">An array representing the HSB value. If this parameter is != null its values will be updated with the conversion results</param>
		/// <returns>An array containing the HSB values</returns>
		public static float[] RGBtoHSB(int i, int j, int k, float[] HSBValues)
		{
			float hue, brightness, saturation, redRatio;

			if (HSBValues == null)
				HSBValues = new float[3]; // new array to be returned
			int max = ((i > j) ? i : j);      // find greatest and smallest color values
			if (k > max) max = k;
			int min = ((i < j) ? i : j);
			if (k < min) min = k;

			// Example: max 255 gives brightness 1.0. Inputs are expected in the range 0 to 255.
			brightness = (float)max / 0xff;       // calculate brightness

			if (max != 0)      // calculate saturation
				saturation = (float)(max - min) / (float)max;
			else
				saturation = 0;

			// Grey and black (max equals min) get hue 0, which also avoids dividing by max - min =
			// 0.
			if (saturation == 0)     // calculate hue
				hue = 0;
			else
			{
				redRatio = (float)(max - i) / (float)(max - min);
				float greenRatio = (float)(max - j) / (float)(max - min);
				float blueRatio = (float)(max - k) / (float)(max - min);
				if (i == max) hue = blueRatio - greenRatio;
				else if (j == max) hue = 2 + redRatio - blueRatio;
				else hue = 4 + greenRatio - redRatio;
				// Scales the six-sector hue to the range 0 to 1, wrapping negative values around
				// by adding 1.
				hue = hue / 6;
				if (hue < 0) hue = hue + 1;
			}

			HSBValues[0] = hue;
			HSBValues[1] = saturation;
			HSBValues[2] = brightness;
			return HSBValues;
		}

		/// <summary>
		/// Replacement for the java.util.Stack.pop() method when used with a regular ArrayList
		/// </summary>
		public static class StackSupport
		{
			public static object Pop(ArrayList stack)
			{
				object obj = stack[stack.Count - 1];
				stack.RemoveAt(stack.Count - 1);
				return obj;
			}
		}


		/// <summary>
		/// This class provides support to some methods that exists in the Collections.Generic.ICollection class
		/// but not in the Collections.ICollecion
		/// </summary>
		public static class ICollectionSupport
		{
			public static object[] ToArray(ICollection c)
			{
				int index = 0;
				object[] objects = new object[c.Count];
				IEnumerator enumerator = c.GetEnumerator();
				while (enumerator.MoveNext())
					objects[index++] = enumerator.Current;
				return objects;
			}

			public static object[] ToArray(ICollection c, object[] objects)
			{
				int index = 0;
				Type type = objects.GetType().GetElementType();
				// Builds the result with the element type of objects. The array is filled only if
				// it is large enough, but the new array is always returned.
				object[] objs = (object[])Array.CreateInstance(type, c.Count);
				IEnumerator enumerator = c.GetEnumerator();
				while (enumerator.MoveNext())
					objs[index++] = enumerator.Current;
				if (objects.Length >= c.Count)
					objs.CopyTo(objects, 0);
				return objs;
			}
		}


		/// <summary>
		/// This class provides support for growing the capacity of an ArrayList
		/// </summary>
		public static class IListSupport
		{
			public static void EnsureCapacity(ArrayList list, int capacity)
			{
				// Doubles the capacity first and falls back to the exact request if doubling is
				// not enough.
				if (list.Capacity < capacity)
					list.Capacity = 2 * list.Capacity;
				if (list.Capacity < capacity)
					list.Capacity = capacity;
			}
		}


		/// <summary>
		/// Replacement for methods used on arrays that the .NET array API doesn't supply
		/// </summary>
		public static class ArraySupport
		{
			/// <summary>
			/// Element-wise comparison method for arrays
			/// </summary>
			/// <param name="array1">First array to compare</param>
			/// <param name="array2">Second array to compare</param>
			/// <returns>true if the arrays are equal, false otherwise</returns>
			public static bool Equals(Array array1, Array array2)
			{
				bool areEqual = false;

				if (array1 == null && array2 == null)
					areEqual = true;
				else if (array1 != null && array2 != null)
				{
					if (array1.Length == array2.Length)
					{
						int length = array1.Length;
						areEqual = true;
						for (int index = 0; index < length; index++)
						{
							// Uses Equals on the elements, so a null element in array1 throws.
							if (!(array1.GetValue(index).Equals(array2.GetValue(index))))
							{
								areEqual = false;
								break;
							}
						}
					}
				}

				return areEqual;
			}
		}


		/// <summary>
		/// This class provides support to the BitArray class
		/// </summary>
		public static class BitArraySupport
		{
			/// <summary>
			/// Sets a bit to true at given index
			/// </summary>
			/// <param name="bits">The bit array to set the bit in</param>
			/// <param name="index">The index to set the bit to</param>
			public static void Set(BitArray bits, int index)
			{
				// Need to do this in batches of 64
				int growBy = 0;
				// The first pass adds 0 and each later pass adds 64, so the length grows in steps
				// of 64 until index fits.
				while (index >= bits.Length)
				{
					bits.Length += growBy;
					growBy = 64;
				}
				bits.Set(index, true);
			}

			public static string ToString(BitArray bits)
			{
				StringBuilder sb = new StringBuilder();

				if (bits != null)
				{
					for (int i = 0; i < bits.Length; i++)
					{
						if (bits[i])
						{
							if (sb.Length > 0)
								sb.Append(", ");

							sb.Append(i);
						}
					}

					sb.Insert(0, '{');
					sb.Append('}');
				}
				else
					sb.Insert(0, "null");

				return sb.ToString();
			}

			public static void LogicalOr(BitArray bitArrayA, BitArray bitArrayB)
			{
				// .NET throws an exception if they are not the same length
				if (bitArrayA.Count < bitArrayB.Count)
				{
					// Widening A pads it with false bits, so Or sees equal lengths.
					bitArrayA.Length = bitArrayB.Count;
					bitArrayA.Or(bitArrayB);
				}
				else if (bitArrayA.Count > bitArrayB.Count)
				{
					// We cannot resize a readonly bit array
					var b = new BitArray(bitArrayB);
					b.Length = bitArrayA.Count;
					bitArrayA.Or(b);
				}
				else
					bitArrayA.Or(bitArrayB);
			}
		}

		public static void WriteStackTrace(Exception throwable, TextWriter stream)
		{
			stream.Write(throwable.StackTrace);
			stream.Flush();
		}

		/// <summary>
		/// Turning off inlining keeps this method as its own frame in stack traces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DescribeMethod()
		{
		}
	}
}
