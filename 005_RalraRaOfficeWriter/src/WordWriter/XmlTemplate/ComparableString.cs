using System;
using System.Collections.Generic;
using System.Globalization;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	/// <summary>
	/// A string used to compare in the Find.
	/// </summary>
	internal class ComparableString : IIrreducibleComparableText
	{
		/// <summary>
		/// The string to be used in comparisons, not the found string.
		/// Although we won't always use the whole string, we do dynamically allocate
		/// each time we need the whole thing in case we need to be object oriented later
		/// and use substrings
		/// </summary>
		private readonly string text;

		/// <summary>
		/// The culture to use in comparisons
		/// </summary>
		private readonly CultureInfo culture;

		#region Constructors
		
		public ComparableString(string text, CultureInfo culture)
		{
			this.text = text;
			this.culture = culture;
		}

		#endregion Constructors

		#region Properties

		public int Length
		{
			get
			{
				//Aside from being confusing if it was a function, it's not part of the interface because we shouldn't have
				//consider strings and wordstrings with the same text as being the same object, they are NOT interchangeable.
				return text.Length;
			}
		}

		public bool FirstIsSpace
		{
			get
			{
				// Throws on an empty string, since there is no first character.
				return text[0] == ' ';
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Retrieves an iterator that returns single characters from the word string, whether word by word, character by character, etc
		/// </summary>
		/// <returns></returns>
		public IEnumerable<IIrreducibleComparableText> GetChildren()
		{
			// A plain string is one irreducible unit, so it yields only itself in either
			// direction.
			yield return this;
		}

		/// <summary>
		/// Retrieves an iterator that returns single characters from the word string, whether word by word, character by character, etc
		/// and they are reversed so the last character is returned first.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<IIrreducibleComparableText> GetChildrenReversed()
		{
			yield return this;
		}

		/// <summary>
		/// Compare two strings.
		/// </summary>
		/// <param name="other"></param>
		/// <param name="startingIndex"></param>
		/// <param name="otherStartingIndex"></param>
		/// <returns></returns>
		public int CompareTo(IIrreducibleComparableText other, ref int startingIndex, ref int otherStartingIndex)
		{
			ComparableString otherString = other as ComparableString;

			if (otherString != null)
			{
				//start comparison at the starting indexes

				int length = Math.Min(this.text.Length - startingIndex, otherString.text.Length - otherStartingIndex);

				// Case-sensitive, culture-aware comparison over the overlapping range.
				int result = String.Compare(this.text, startingIndex, otherString.text, otherStartingIndex, length, false, culture);

				//The strings are the same.  If we've hit the end of the string, stop
				//at the end of the shortest one, or else start at the beggining of our next
				if(result == 0)
				{
					// After a match each index moves past the compared part and becomes -1 once
					// its string is used up, telling the caller to move on.
					startingIndex = startingIndex + length;

					if (startingIndex >= this.text.Length)
					{
						startingIndex = -1;
					}

					otherStartingIndex = otherStartingIndex + length;

					if (otherStartingIndex >= otherString.text.Length)
					{
						otherStartingIndex = -1;
					}
				}

				return result;
			}
			else
			{
				// Against other text kinds an empty string sorts first, and a space sorts before
				// anything else.
				if(text.Length == 0)
				{
					return -1;
				}
				else
				{
					if (text[startingIndex++] == ' ')
					{
						return -1;
					}
					else
					{
						return 1;
					}
				}
			}
		}

		/// <summary>
		/// Compare the strings until an end condition (one ends), or a wildcard happens.  Check for wildcards.
		/// </summary>
		/// <param name="other"></param>
		/// <param name="index"></param>
		/// <param name="otherIndex"></param>
		/// <returns></returns>
		public bool Equals(IIrreducibleComparableText other, ref int index, ref int otherIndex, out bool reverseDirection)
		{
			reverseDirection = false;
			ComparableString otherString = other as ComparableString;

			if(otherString != null)
			{
				while (index < text.Length && otherIndex < otherString.text.Length)
				{
					// A '*' stops the forward scan and asks the caller to finish by matching
					// backwards from the end.
					if(text[index] == '*')
					{
						reverseDirection = true;
						return true;
					}
					else if (text[index] != '?' && text[index] != otherString.text[otherIndex])
					{
						return false;
					}

					index++;
					otherIndex++;
				}

				// Exhausted indexes become -1; when both strings run out together both are -1.
				if (index >= text.Length)
				{
					index = -1;
				}

				if (otherIndex >= otherString.text.Length)
				{
					otherIndex = -1;
				}

				return true;
			}
			else
			{
				// An empty pattern piece matches trivially and reports itself used up.
				if(this.text.Length == 0)
				{
					index = -1;
					return true;
				}
				else if(text[index] == '*')
				{
					reverseDirection = true;
					return true;
				}
				else
				{
					// Against a non-string unit only a '?' can match; the other side counts as
					// consumed.
					otherIndex = -1;
					return text[index++] == '?';
				}
			}
		}

		/// <summary>
		/// Reverse Compare the string, checking for wildcards.
		/// </summary>
		/// <param name="other"></param>
		/// <param name="index"></param>
		/// <param name="otherIndex"></param>
		/// <param name="stop"></param>
		/// <returns></returns>
		public bool ReverseEquals(IIrreducibleComparableText other, ref int index, ref int otherIndex, int stop, int otherStop)
		{
			// An index of -1 means "start from the end", as left by Equals after using up a
			// string.
			if (index == -1)
			{
				index = text.Length - 1;
			}

			ComparableString otherString = other as ComparableString;

			if(otherString != null)
			{
				if (otherIndex == -1)
				{
					otherIndex = otherString.text.Length - 1;
				}

				// Walks back towards the stop positions, which are exclusive lower bounds.
				while (index > stop && otherIndex > otherStop)
				{
					if (text[index] != '?' && text[index] != otherString.text[otherIndex])
					{
						return false;
					}

					index--;
					otherIndex--;
				}

				// Reaching stop in this text means the tail after the wildcard matched; the other
				// index is moved to its stop to mark it used up.
				if(index == stop)
				{
					otherIndex = otherStop;
					return true;
				}
				else if(otherIndex == otherStop)
				{
					// The other text ran out before this part was fully matched.
					return false;
				}

				return true;
			}
			else
			{
				if(this.text.Length == 0)
				{
					index = -1;
					return true;
				}
				else
				{
					otherIndex = -1;

					if (index == stop)
					{
						otherIndex = otherStop;
						return true;
					}
					else
					{
						// Index is decremented here, following the backward scan.
						return text[index--] == '?';
					}
				}
			}
		}

		/// <summary>
		/// Gets the text that's visible in find and replace.  Not the same as Text,
		/// because NBSP is visible but not Text.
		/// </summary>
		/// <returns></returns>
		public string VisibleText()
		{
			return text;
		}

		/// <summary>
		/// Checks whether the character is a spaces
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool IsSpace(ref int index)
		{
			bool result = text[index++] == ' ';

			// Returns -1 once the last character has been checked, matching the end marker used by
			// the compare methods.
			index = index == text.Length ? -1 : index;

			return result;
		}

		#endregion Methods

	}
}
