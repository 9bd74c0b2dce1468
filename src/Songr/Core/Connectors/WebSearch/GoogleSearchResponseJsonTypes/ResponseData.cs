/*
 * Holds the top-level data of a search response, pairing the list of results with the paging
 * cursor that describes them.
 */
using System.Collections.Generic;

namespace Songr.Core.Connectors.WebSearch.GoogleSearchResponseJsonTypes
{
	class ResponseData
	{
		public IList<Result> results;
		public Cursor cursor;
	}
}
