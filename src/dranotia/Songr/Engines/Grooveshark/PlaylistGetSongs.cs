/*
 * Defines the call that lists a playlist's songs. The call takes a playlist id and returns a list
 * of song records. The result setter copies each record's Name into SongName, so callers can read
 * SongName as they do for other song lists.
 */
using System.Collections.Generic;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class PlaylistGetSongs
    {
        public class playlistGetSongsParams
        {
            /// <summary>
            /// Identifies the playlist whose songs are requested.
            /// </summary>
            public int playlistID;
        }

        public class playlistGetSongsRequest : GroovesharkRequestBuilder<playlistGetSongsParams, playlistGetSongsResponse>
        {
            protected override string GetMethodName()
            {
                return "playlistGetSongs";
            }
        }

        public class playlistGetSongsResponse : IJsonResponse
        {
            private JsonResponseFault _fault; public JsonResponseFault fault { get { return _fault; } set { _fault = value; } }
            private JsonResponseHeader _header; public JsonResponseHeader header { get { return _header; } set { _header = value; } }

            private MyResult _result;
            public MyResult result
            {
                get
                {
                    return _result;
                }
                // Requires a non-null value with a non-null Songs list; otherwise the loop throws
                // NullReferenceException. SongName is overwritten even when Name is null.
                set
                {
                    _result = value;
                    foreach (SearchArtist.SearchArtistResult song in _result.Songs)
                    {
                        song.SongName = song.Name;
                    }
                }
            }
        }

        public class MyResult
        {
            public List<SearchArtist.SearchArtistResult> Songs;
        }
    }
}
