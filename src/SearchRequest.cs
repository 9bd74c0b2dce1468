/// <summary>
/// What the user searched for; SearchTermsWords holds its lower-cased words.
/// </summary>
public class SearchRequest {
	public string SearchTerms;
	public bool AllowRemixes;

	public string[] SearchTermsWords => WordSplitter.Split(new[] {SearchTerms}, true);
}
