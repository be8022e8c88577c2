using System;
using System.Text;
using System.Text.RegularExpressions;

namespace RalraRa.OfficeWriter.PowerPointWriter
{
    /// <summary>
    /// Replaces the data markers %%=Source.Field and %%=[Source].[Field] in the text runs of one
    /// paragraph. A marker may run over several runs: its value goes into the run where it starts
    /// and the marker's characters are taken out of the runs after it. Markers whose source or
    /// field is not bound stay as they are.
    /// </summary>
    internal static class MarkerMerge
    {
        private static readonly Regex Marker = new Regex(@"%%=(?:\[([^\]]+)\]|(\w+))\.(?:\[([^\]]+)\]|(\w+))", RegexOptions.CultureInvariant);

        /// <summary>
        /// Merges the markers found in the joined text of runs; returns true when a run changed.
        /// The lookup returns null for a marker that has no bound value.
        /// </summary>
        internal static bool Merge(string[] runs, Func<string, string, string> lookup)
        {
            StringBuilder joined = new StringBuilder();
            int[] starts = new int[runs.Length];
            for (int i = 0; i < runs.Length; i++)
            {
                starts[i] = joined.Length;
                joined.Append(runs[i] ?? "");
            }

            MatchCollection matches = Marker.Matches(joined.ToString());
            bool changed = false;
            // Last marker first, so the offsets of the earlier ones stay valid.
            for (int m = matches.Count - 1; m >= 0; m--)
            {
                Match match = matches[m];
                string value = lookup(Name(match, 1), Name(match, 3));
                if (value == null)
                    continue;

                int end = match.Index + match.Length;
                for (int i = runs.Length - 1; i >= 0; i--)
                {
                    string text = runs[i] ?? "";
                    int from = Math.Max(match.Index, starts[i]) - starts[i];
                    int to = Math.Min(end, starts[i] + text.Length) - starts[i];
                    bool first = match.Index >= starts[i] && match.Index < starts[i] + text.Length;
                    if (to <= from && !first)
                        continue;
                    runs[i] = text.Substring(0, from) + (first ? value : "") + text.Substring(to);
                    if (first)
                        break;
                }
                changed = true;
            }
            return changed;
        }

        private static string Name(Match match, int group)
        {
            return match.Groups[group].Success ? match.Groups[group].Value : match.Groups[group + 1].Value;
        }
    }
}
