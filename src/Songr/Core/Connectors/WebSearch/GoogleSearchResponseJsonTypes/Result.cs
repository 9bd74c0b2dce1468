namespace Songr.Core.Connectors.WebSearch.GoogleSearchResponseJsonTypes
{
	/// <summary>
	/// One entry of a web search response's result list; nothing reads its fields.
	/// </summary>
	class Result
	{
	}
}
