/*
 * Holds a stored song record, pairing an artist with a title, both null until assigned.
 */
namespace Songr.Core.Storage
{
	public class CachedSongInfo
	{
		public string Artist;
		public string Title;
	}
}
