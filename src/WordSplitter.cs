using System.Linq;
using System.Text.RegularExpressions;

internal static class WordSplitter {
	/// <summary>
	/// The words of the texts, split at every character that is not a letter or a digit; null
	/// texts are skipped, and with lowerCase true the words are lower-cased.
	/// </summary>
	internal static string[] Split(string[] texts, bool lowerCase) {
		return texts.Where(t => t != null)
			.SelectMany(t => Regex.Split(lowerCase ? t.ToLowerInvariant() : t, @"[^\p{L}\p{Nd}]+"))
			.Where(w => w.Length > 0)
			.ToArray();
	}
}
