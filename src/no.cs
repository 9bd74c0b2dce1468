using System.Linq;
using System.Text.RegularExpressions;

internal static class no {
	/// <summary>
	/// The words of the texts, split at every character that is not a letter or a digit; null
	/// texts are skipped, and with A_1 true the words are lower-cased.
	/// </summary>
	internal static string[] a(string[] A_0, bool A_1) {
		return A_0.Where(t => t != null)
			.SelectMany(t => Regex.Split(A_1 ? t.ToLowerInvariant() : t, @"[^\p{L}\p{Nd}]+"))
			.Where(w => w.Length > 0)
			.ToArray();
	}
}
