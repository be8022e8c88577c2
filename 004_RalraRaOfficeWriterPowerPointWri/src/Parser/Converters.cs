using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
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

		public override string ToString()
		{
			return Value ? "true" : "false";
		}
	}

	/// <summary>
	/// A typed view over a list shared by the items of an xsd:choice that repeats: adding puts the
	/// item into the shared list, so document order across kinds is kept.
	/// </summary>
	internal class ChoiceList<TItem, TBase> : IEnumerable<TItem> where TItem : TBase
	{
		private readonly List<TBase> items;

		public ChoiceList(List<TBase> items)
		{
			this.items = items;
		}

		public void Add(TItem item)
		{
			items.Add(item);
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
		public static T Parse<T>(string text) where T : struct
		{
			foreach (T value in Enum.GetValues(typeof(T)))
				if (Format((Enum)(object)value) == text)
					return value;
			return (T)Enum.Parse(typeof(T), text, true);
		}

		public static string Format(Enum value)
		{
			string name = value.ToString();
			if (name.StartsWith("_", StringComparison.Ordinal))
				return name.Substring(1);
			return char.ToLowerInvariant(name[0]) + name.Substring(1);
		}
	}
}
