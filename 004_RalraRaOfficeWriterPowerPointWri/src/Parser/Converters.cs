/*
 * Holds the small value types the parser uses to move between schema text and .NET values.
 * OnOffConverter and BooleanConverter each wrap a bool, parse the spellings their schema type
 * allows and convert implicitly to and from bool. ChoiceList gives one item kind an IList view
 * over a list that several kinds share, translating its kind-relative indexes to positions in the
 * shared list. EnumValue turns an enum member into the token written to XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	/// <summary>An ST_OnOff value: "1", "true" and "on" are true; "0", "false" and "off" are false.</summary>
	internal struct OnOffConverter
	{
		internal readonly bool Value;

		public OnOffConverter(bool value)
		{
			Value = value;
		}

		/// <summary>
		/// Surrounding white space is trimmed, so " on " parses. The match is case-sensitive, so
		/// "True" or "ON" throws FormatException, and so does null, which becomes the empty string.
		/// </summary>
		public static OnOffConverter Parse(string text)
		{
			switch ((text ?? "").Trim())
			{
				case "1": case "true": case "on": return new OnOffConverter(true);
				case "0": case "false": case "off": return new OnOffConverter(false);
			}
			throw new FormatException("'" + text + "' is not an on/off value");
		}

		public static bool IsTrue(OnOffConverter value)
		{
			return value.Value;
		}

		public static OnOffConverter NotEqual(OnOffConverter a, OnOffConverter b)
		{
			return new OnOffConverter(a.Value != b.Value);
		}

		public static implicit operator bool(OnOffConverter value)
		{
			return value.Value;
		}

		public static implicit operator OnOffConverter(bool value)
		{
			return new OnOffConverter(value);
		}

		public override string ToString()
		{
			// The digit form is written even for a value parsed from "on" or "true", so the
			// original spelling does not survive a round trip.
			return Value ? "1" : "0";
		}
	}

	/// <summary>An xsd:boolean value: "true" and "1" are true, "false" and "0" are false.</summary>
	internal struct BooleanConverter
	{
		internal readonly bool Value;

		public BooleanConverter(bool value)
		{
			Value = value;
		}

		public static BooleanConverter Parse(string text)
		{
			// XmlConvert.ToBoolean accepts only "true", "false", "1" and "0" and throws
			// FormatException for anything else, including a null text turned into "".
			return new BooleanConverter(XmlConvert.ToBoolean((text ?? "").Trim()));
		}

		public static bool IsTrue(BooleanConverter value)
		{
			return value.Value;
		}

		public static BooleanConverter NotEqual(BooleanConverter a, BooleanConverter b)
		{
			return new BooleanConverter(a.Value != b.Value);
		}

		public static implicit operator bool(BooleanConverter value)
		{
			return value.Value;
		}

		public static implicit operator BooleanConverter(bool value)
		{
			return new BooleanConverter(value);
		}

		public static implicit operator BooleanConverter(bool? value)
		{
			// A null bool? becomes false, the same as an explicit false.
			return new BooleanConverter(value == true);
		}

		public override string ToString()
		{
			// This writes "true" or "false", but ElementBase.FormatValue turns both converter
			// types into "1" or "0", so the text written depends on which path formats the value.
			return Value ? "true" : "false";
		}
	}

	/// <summary>
	/// A typed view over a list shared by the items of an xsd:choice that repeats: adding puts the
	/// item into the shared list, so document order across kinds is kept.
	/// </summary>
	internal class ChoiceList<TItem, TBase> : IList<TItem> where TItem : TBase
	{
		/// <summary>
		/// The shared list is kept by reference: the owning element and every view over it see the
		/// same items, and removing an item through one view removes it for all.
		/// </summary>
		private readonly List<TBase> items;

		public ChoiceList(List<TBase> items)
		{
			this.items = items;
		}

		/// <summary>
		/// Finds the shared position of the index-th item of this kind. With shared [A1, B1, A2]
		/// and TItem A, index 1 skips B1 and returns 2; it returns -1 when the kind has too few
		/// items.
		/// </summary>
		private int SharedIndex(int index)
		{
			int n = 0;
			for (int i = 0; i < items.Count; i++)
				if (items[i] is TItem && n++ == index)
					return i;
			return -1;
		}

		public TItem this[int index]
		{
			get
			{
				int i = SharedIndex(index);
				if (i < 0)
					throw new ArgumentOutOfRangeException("index");
				return (TItem)items[i];
			}
			set
			{
				int i = SharedIndex(index);
				if (i < 0)
					throw new ArgumentOutOfRangeException("index");
				items[i] = value;
			}
		}

		public int Count
		{
			get
			{
				int n = 0;
				foreach (TBase item in items)
					if (item is TItem)
						n++;
				return n;
			}
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public void Add(TItem item)
		{
			// Appends to the end of the shared list, after the items of every kind.
			items.Add(item);
		}

		/// <summary>Inserts before the index-th item of this kind, or at the end of the shared list.</summary>
		public void Insert(int index, TItem item)
		{
			int i = SharedIndex(index);
			// An index past the last item of this kind appends to the shared list, so
			// Insert(Count, x) acts like Add.
			if (i < 0)
				items.Add(item);
			else
				items.Insert(i, item);
		}

		public int IndexOf(TItem item)
		{
			int n = 0;
			foreach (TBase x in items)
			{
				if (!(x is TItem))
					continue;
				// The result counts only items of this kind, matching the indexer: in [A1, B1,
				// A2], A2 is at 1.
				if (object.Equals(x, item))
					return n;
				n++;
			}
			return -1;
		}

		public void RemoveAt(int index)
		{
			int i = SharedIndex(index);
			if (i < 0)
				throw new ArgumentOutOfRangeException("index");
			items.RemoveAt(i);
		}

		public bool Remove(TItem item)
		{
			return items.Remove(item);
		}

		public bool Contains(TItem item)
		{
			return IndexOf(item) >= 0;
		}

		public void Clear()
		{
			// Only items of this kind are removed; the other kinds keep their items and order.
			items.RemoveAll(x => x is TItem);
		}

		public void CopyTo(TItem[] array, int arrayIndex)
		{
			foreach (TItem item in this)
				array[arrayIndex++] = item;
		}

		public IEnumerator<TItem> GetEnumerator()
		{
			foreach (TBase item in items)
				if (item is TItem)
					yield return (TItem)item;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Enum members and their schema tokens: the member name with a lower-case first letter.</summary>
	internal static class EnumValue
	{
		public static string Format(Enum value)
		{
			string name = value.ToString();
			// A leading underscore is dropped and the rest is kept as it is, so "_1" gives "1".
			// Any other name only loses the capital on its first letter, so "Solid" gives "solid".
			if (name.StartsWith("_", StringComparison.Ordinal))
				return name.Substring(1);
			return char.ToLowerInvariant(name[0]) + name.Substring(1);
		}
	}
}
