/*
 * Describes one entry of the cursor's page list, with the start offset as a string and an integer
 * label.
 */
namespace Songr.Core.Connectors.WebSearch.GoogleSearchResponseJsonTypes
{
	class Page
	{
		public string start;
		public int label;
	}
}
