// Fields of PasswordVerifier.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PasswordVerifier
	{
		/// <summary>
		/// algorithmName, hashValue and saltValue are strings, each paired with a has flag, and
		/// spinValue is a uint.
		/// </summary>
		internal string algorithmName;
		internal bool hasAlgorithmName;
		internal string hashValue;
		internal bool hasHashValue;
		internal string saltValue;
		internal bool hasSaltValue;
		internal uint spinValue;
		internal bool hasSpinValue;
	}
}
