/*
 * Holds the paging block of a web search JSON response: result counts kept as strings, the page
 * list, the current page index, a more-results link and the search time text.
 */
using System.Collections.Generic;

namespace Songr.Core.Connectors.WebSearch.GoogleSearchResponseJsonTypes
{
	class Cursor
	{
		public string resultCount;

		public IList<Page> pages;

		public string estimatedResultCount;

		public int currentPageIndex;

		public string moreResultsUrl;

		public string searchResultTime;
	}
}
