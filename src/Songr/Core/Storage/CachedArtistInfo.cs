/*
 * Holds a stored artist record with a name and a tile, both null until assigned.
 */
namespace Songr.Core.Storage
{
	public class CachedArtistInfo
	{
		public string Name = null;
		public string Tile = null;
	}
}
